/*
 * On each enable, waits one second, destroys the camera object, then picks a start-up path from
 * PlayerPrefs flags. "restart" re-enters AR through ARMode on this object with both panels hidden;
 * "HomePressed" opens the UI on panel2; otherwise the UI shows with AR off. Each flag is deleted
 * once consumed, so later enables fall through to the next branch.
 */
using UnityEngine;
using System.Collections;

public class check_for_restart : MonoBehaviour {

	public GameObject UI;
	public GameObject AR;
	public GameObject panel1;
	public GameObject panel2;
	public GameObject bg;
	public GameObject camera;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnEnable ()
	{
		StartCoroutine (SwitchPanels ());
	}

	IEnumerator SwitchPanels ()
	{
		yield return new WaitForSeconds (1.0f);
		DestroyImmediate (camera.gameObject);
		if (PlayerPrefs.GetString ("restart") == "true") {
			GetComponent<ARMode> ().Ondiscover_click ();
			UI.SetActive (true);
			UI.transform. Find ("ui").gameObject.SetActive (false);
			panel2.SetActive (false);
			panel1.SetActive (false);
			PlayerPrefs.DeleteKey ("restart");
			Debug.Log ("1");
			yield return new WaitForSeconds (1f);
			// Landscape is forced only when requested, then released to auto-rotation two seconds
			// later.
			if (PlayerPrefs.GetString ("landscape") == "true") {
				Screen.orientation = ScreenOrientation.Landscape;
				PlayerPrefs.DeleteKey ("landscape");
			}
			yield return new WaitForSeconds (2f);
			Screen.orientation = ScreenOrientation.AutoRotation;
		} else if (PlayerPrefs.HasKey ("HomePressed")) {
			UI.SetActive (true);
			panel2.SetActive (true);
			panel1.SetActive (false);
			PlayerPrefs.DeleteKey ("HomePressed");
			Debug.Log ("2");
		} else {
			UI.SetActive (true);
			AR.SetActive (false);
			Debug.Log ("3");
		}
	}
}
