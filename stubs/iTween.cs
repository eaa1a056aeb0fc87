// A small working replacement of the iTween plug-in, written from its callers in src/: Hash, and ScaleTo and
// MoveTo on the local scale and position, linear over "time" seconds after "delay" seconds, landing exactly on
// the "x", "y", "z" given (axes not given stay as they are). A new tween of the same kind on an object replaces
// the running one.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	string kind;
	Hashtable args;
	float elapsed;
	bool begun;
	Vector3 from;

	public static Hashtable Hash (params object[] args)
	{
		var hash = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, "scale", args); }
	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, "move", args); }

	static void Launch (GameObject target, string kind, Hashtable args)
	{
		var tween = Array.Find (target.GetComponents<iTween> (), t => t.kind == kind) ?? target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		tween.elapsed = 0f;
		tween.begun = false;
	}

	float Get (string key, float otherwise) => args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;

	void Update ()
	{
		if (args == null)
			return;
		elapsed += Time.deltaTime;
		float delay = Get ("delay", 0f), time = Get ("time", 1f);
		if (elapsed < delay)
			return;
		if (!begun) {
			from = kind == "scale" ? transform.localScale : transform.localPosition;
			begun = true;
		}
		float part = time > 0f ? (elapsed - delay) / time : 1f;
		Func<float, float, float> step = (a, b) => part >= 1f ? b : a + (b - a) * part;
		var now = new Vector3 (step (from.x, Get ("x", from.x)), step (from.y, Get ("y", from.y)), step (from.z, Get ("z", from.z)));
		if (kind == "scale")
			transform.localScale = now;
		else
			transform.localPosition = now;
		if (part >= 1f)
			args = null;
	}
}
