/*
 * Fades mat's _Transparency by 0.01 per frame from its value on enable (about 100 frames from
 * 1.0), then plays anim once; disabling restores 1.
 */
using UnityEngine;

public class opacity_transition_part4 : MonoBehaviour {
	float transp;
	public Material mat;
	public GameObject bg_video;
	public GameObject anim;
	public bool start;
	// Use this for initialization
	void Start ()
	{
		
	}

	void OnEnable ()
	{
		transp = mat.GetFloat ("_Transparency");
	}

	// Update is called once per frame
	void Update ()
	{
		if (transp > 0f) {
			transp -= 0.01f;
			mat.SetFloat ("_Transparency", transp);
		}
		else if (start == false) {
			// start is never reset here, so later enables fade without replaying.
			start = true;	
			anim.GetComponent<Animation> ().Play ();
		}
	}

	void OnDisable ()
	{
		mat.SetFloat ("_Transparency", 1f);
	}
}
