using UnityEngine;

public class brainMask_MiddleOpacity : MonoBehaviour {


	public Material brainMat;
	public GameObject mask;
	Renderer ren;
	bool maskEnable=true;

	// Use this for initialization
	void Start () {
		ren = GetComponent<Renderer> ();	
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void maskFadeOut ()
	{
		brainMat.SetFloat ("_Transparency", 0.26f);
		// The mask is hidden only on the first call. Later calls only set the transparency again.
		if (maskEnable == true) {
			mask.SetActive (false);
			maskEnable = false;
		}
	}

	void OnDisable ()
	{
		brainMat.SetFloat ("_Transparency", 0.16f);
	}
}
