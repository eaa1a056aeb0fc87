/*
 * Each enable runs a timeline: text at 1 s, circles at 3 s, the swap to the second part 3 view
 * with the background hidden at 20 s, and the day animation at 22.5 s.
 */
using UnityEngine;
using System.Collections;

public class part3 : MonoBehaviour {

	public GameObject txt_morePowerful;
	public GameObject Mainbackground_Plane;
	public GameObject part3_1st;
	public GameObject part3_2nd;
	public GameObject dayAnim;
	public GameObject nightanim;
	public GameObject circles;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnEnable ()
	{
		StartCoroutine (wait ());
	}

	IEnumerator wait ()
	{
		yield return new WaitForSeconds (1f);
		txt_morePowerful.SetActive (true);
		yield return new WaitForSeconds (2f);
		circles.SetActive (true);	
		yield return new WaitForSeconds (17f);
		part3_1st.SetActive (false);
		Mainbackground_Plane.SetActive (false);
		part3_2nd.SetActive (true);
		yield return new WaitForSeconds (2.5f);
		dayAnim.SetActive (true);
	}

	/// <summary>
	/// Brings back the background hidden at 20 s, even if the timeline had not reached that point.
	/// </summary>
	void OnDisable ()
	{
		Mainbackground_Plane.SetActive (true);
	}
}
