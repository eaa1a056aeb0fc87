/*
 * Swaps the day captions for night captions on request; part4Panel_ON switches the part 3 AR
 * toggle off, then after one second shows the part 4 panel and hides part 3.
 */
using UnityEngine;
using System.Collections;

public class circularlightAnim_night : MonoBehaviour
{

	public GameObject day_right_txt;
	public GameObject day_left_txt;
	public GameObject night_right_txt;
	public GameObject night_left_txt;
	public GameObject part4_panel;
	public GameObject part3_panel;
	public GameObject part3_ARToggle;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void night_righttxt_ON ()
	{
		day_right_txt.SetActive (false);
		night_right_txt.SetActive (true);
	}

	public void night_leftttxt_ON ()
	{
		day_left_txt.SetActive (false);
		night_left_txt.SetActive (true);
	}

	public void part4Panel_ON ()
	{

		// Requires an ARToggle component on part3_ARToggle, since GetComponent returns null
		// otherwise.
		part3_ARToggle.GetComponent<ARToggle >().ON = false;

		StartCoroutine (wait ());

	}

	IEnumerator wait ()
	{
		yield return new WaitForSeconds (1.0f);
		part4_panel.SetActive (true);
		part3_panel.SetActive (false);
	}
}
