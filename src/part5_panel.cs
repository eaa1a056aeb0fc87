using UnityEngine;
using System.Collections;

public class part5_panel : MonoBehaviour {

	public GameObject panel_part4;
	public GameObject panel_part6;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void part6_ON ()
	{

		StartCoroutine (wait ());

	}

	IEnumerator wait ()
	{
		// The zero-second wait defers a frame, and part6 is enabled before part4 hides.
		yield return new WaitForSeconds (0f);
		panel_part6.SetActive (true);
		panel_part4.SetActive (false);
	}
}
