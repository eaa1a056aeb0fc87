using UnityEngine;

public class opacity_transition_part5 : MonoBehaviour {
	float transp;
	public Material mat;
	public GameObject bg_sprite;
	public GameObject front_sprite;
	public bool start;
	// Use this for initialization
	void Start ()
	{
		
	}

	void OnEnable ()
	{
		transp = mat.GetFloat ("_Transparency");
		start = false;
	}

	// Update is called once per frame
	void Update ()
	{
		// Fades by 0.01 per frame, about 100 frames from 1.0, then shows both sprites once per enable.
		if (transp > 0f) {
			transp -= 0.01f;
			mat.SetFloat ("_Transparency", transp);
		}
		else if (start == false) {
			start = true;
			bg_sprite.SetActive (true);
			front_sprite.SetActive (true);
		}
	}

	void OnDisable ()
	{
		// Reset to 1 so the next enable fades again.
		mat.SetFloat ("_Transparency", 1f);
	}
}
