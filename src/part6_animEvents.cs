using UnityEngine;
using System.Collections;

public class part6_animEvents : MonoBehaviour {

	public GameObject phone;
	private Animation anim;
	public GameObject text1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnEnable ()
	{
		 
		anim = phone.GetComponent<Animation> ();
		StartCoroutine (wait ());
	}

	/// <summary>
	/// On each enable, shows text1 for five seconds, then hides it and plays the phone animation.
	/// </summary>
	IEnumerator wait ()
	{
		text1.SetActive (true);
		yield return new WaitForSeconds (5f);
		text1.SetActive (false);
		anim.Play ();
	}

}
