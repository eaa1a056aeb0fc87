/*
 * Provides public steps for a particle sequence: swapping the particle transparency objects,
 * scaling the particle group over three seconds, and finally revealing the logo panel while the
 * parent drifts away and the particles hide.
 */
using UnityEngine;

public class anim_event_phone : MonoBehaviour {

	public GameObject color_transperency_up;
	public GameObject color_transperency_zero;
	public GameObject particle_parent;
	public GameObject logo_panel;
	public GameObject maskObj;
	public bool logoPanel_active;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void particle_transperency_zero ()
	{
		color_transperency_up.SetActive (false);
		color_transperency_zero.SetActive (true);

	}
	public void particle_inside_phone ()
	{
		iTween.ScaleTo (particle_parent, iTween.Hash ("x", 3.551234f, "y", 1.003247f, "z", 3.551234f, "time", 3.0f));
	}

	public void logoPanel()
	{
		logo_panel.SetActive (true);
		logoPanel_active = true;
		maskObj.SetActive (false);
		// Moves this object's parent, not this object, in local space over 8 s, so a parent
		// transform is required.
		iTween.MoveTo (transform.parent.gameObject, iTween.Hash ("x", 0.301f, "y", 0.326f, "z", -0.502f, "time", 8.0f, "islocal", true));
		particle_parent.SetActive (false);
	}

}
