using UnityEngine;

public class circularlightAnim_day : MonoBehaviour {

	public GameObject day_right_txt;
	public GameObject day_left_txt;
	public GameObject nightAnim;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void day_righttxt_ON ()
	{
		day_right_txt.SetActive (true);
	}
	public void day_leftttxt_ON ()
	{
		day_left_txt.SetActive (true);
	}
	public void nightAnim_start ()
	{
		nightAnim.SetActive (true);
		// Hands over to the night animation and disables this object.
		gameObject.SetActive (false);
	}
}
