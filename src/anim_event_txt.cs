/*
 * Activates the phone and swaps the lighting, turning off the down-transparency object and both
 * blue lights in favour of the white light; a separate call turns on the up-transparency object.
 */
using UnityEngine;

public class anim_event_txt : MonoBehaviour {

	public GameObject phone;
	public GameObject color_transperency_down;
	public GameObject color_transperency_up;
	public GameObject point_glow;
	public GameObject blue_light1;
	public GameObject blue_light2;
	public GameObject white_light;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void phone_anim ()
	{
		phone.SetActive (true);
		color_transperency_down.SetActive (false);
		blue_light1.SetActive (false);
		blue_light2.SetActive (false);
		white_light.SetActive (true);

	}

	/// <summary>
	/// Only activates; nothing here turns it back off.
	/// </summary>
	public void upTransperencey()
	{
		color_transperency_up.SetActive (true);
	}

	
}
