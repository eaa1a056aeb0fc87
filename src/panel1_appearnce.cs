/*
 * Chooses the opening panel from PlayerPrefs run markers: the first run shows panel1 and sets
 * "1st_time"; the second run shows panel1 and sets "second_time" unless "HomePressed" exists;
 * later runs show panel2.
 */
using UnityEngine;

public class panel1_appearnce : MonoBehaviour {

	public GameObject panel1;
	public GameObject panel2;
	public bool b;
	// Use this for initialization
	void Start () {
	
	}

	void OnEnable ()
	{
		if (PlayerPrefs.HasKey ("1st_time")) {
			if (PlayerPrefs.HasKey ("second_time")) {
				Debug.Log ("After two time run");
				panel1.SetActive (false);
				panel2.SetActive (true);
			} else if (!PlayerPrefs.HasKey ("HomePressed")) {
				Debug.Log ("second time run");
				panel1.SetActive (true);
				PlayerPrefs.SetString ("second_time", "ON");
			} else
				Debug.Log ("HomePressed......");
		} else {
			Debug.Log ("first time run");
			panel1.SetActive (true);
			PlayerPrefs.SetString ("1st_time", "ON");
		}
	}
	// Update is called once per frame
	void Update () {
	
	}

}
