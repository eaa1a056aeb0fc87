using UnityEngine;

public class part3_rightcircle : MonoBehaviour {

	public GameObject rightText;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void text_ON ()
	{
		rightText.SetActive (true);
	}

	public void circle_OFF ()
	{
		// Disables this object, not rightText, which stays visible.
		gameObject.SetActive (false);
	}
}
