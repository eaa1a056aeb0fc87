/*
 * On part5Panel_ON, yields once, shows the part 5 screen, then about 0.01 s later hides this panel
 * and the part 4 background, so part 5 is up before part 4 disappears.
 */
using UnityEngine;
using System.Collections;

public class part4_panel : MonoBehaviour {

	public GameObject part4_ARToggle;
	public GameObject part5_screen;
	public GameObject part4_bgscreen;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void part5Panel_ON ()
	{

		StartCoroutine (wait ());

	}

	IEnumerator wait ()
	{
		yield return new WaitForSeconds (0f);
		part5_screen.SetActive (true);		
		yield return new WaitForSeconds (0.01f);
		gameObject.SetActive (false);
		part4_bgscreen.SetActive (false);
	}
}
