/*
 * Saves texture through ScreenshotManager and shows a label for three seconds when the save
 * completes; it also toggles an expandable help panel and opens external pages. The save callback
 * is subscribed only while the object is enabled.
 */
using UnityEngine;
using System.Collections;

public class saveTarget : MonoBehaviour
{
	public Texture2D texture;

	bool showStatus;
	public GameObject saveimage_lbl;
	public GameObject notSure_btn;
	public GameObject diveInDeeper;
	public GameObject ScrollView;
	public GameObject arrow;

	// Use this for initialization
	void OnEnable ()
	{
		// Paired with the removal in OnDisable, so re-enabling never adds the handler twice.
		ScreenshotManager.OnImageSaved += ImageSaved;
	}

	void OnDisable ()
	{
		ScreenshotManager.OnImageSaved -= ImageSaved;
	}

	void Update ()
	{
	}

	public void OnSaveImagePress ()
	{
			ScreenshotManager.SaveImage (texture, "Demo Marker", "jpg", "jpg");
	}

	/// <summary>
	/// If the object is disabled within 3 s, the coroutine stops and the label stays visible.
	/// </summary>
	void ImageSaved (string path)
	{
		Debug.Log (texture.name + " finished saving to " + path);
		saveimage_lbl.SetActive (true);
		StartCoroutine (wait ());
	}

	IEnumerator wait ()
	{
		yield return new WaitForSeconds (3);
		saveimage_lbl.SetActive (false);
	}

	public void OnNotSure()
	{		
		// Collapsed is marked by a y scale of exactly 0 and expanded by exactly 2.33528, the tween
		// targets below. Mid-tween scales match neither, so presses during the 0.4 s animation do
		// nothing, and the tween only changes scale on later frames.
		if (notSure_btn.transform.localScale.y == 0) {
			Debug.Log ("Expand");
			iTween.MoveTo(notSure_btn.transform.parent.gameObject, iTween.Hash("x",-15.0f,"y",44.0f,"z",0f,"time",1f,"islocal",true));
			iTween.ScaleTo (notSure_btn, iTween.Hash ("x", 3.898991f, "y",2.33528f , "z", 2.467714f, "time", 0.4f, "islocal", true));
			arrow.transform. localEulerAngles = new Vector3 (0.0f, 0.0f, -180.0f);
		}
		if (notSure_btn.transform.localScale.y == 2.33528f)
		{
			Debug.Log ("minimise");
			iTween.MoveTo(notSure_btn.transform.parent.gameObject, iTween.Hash("x",-15.0f,"y",-30.0f,"z",0f,"time",1f,"islocal",true));
			iTween.ScaleTo (notSure_btn, iTween.Hash ("x", 3.898991f, "y",0f , "z", 2.467714f, "time", 0.4f, "islocal", true));
			arrow.transform. localEulerAngles = new Vector3 (0.0f, 0.0f, 0.0f);
		}
	}

	public void OnDiveInDeeper ()
	{
		Application.OpenURL ("https://product-insights.example");
	}

	public void OnTermOfUse()
	{
		Application.OpenURL ("https://product-insights.example/#/terms");
	}

	public void OnPrivacyPolicy()
	{
		Application.OpenURL ("https://product-insights.example/#/privacy");
	}

	public void OnCookies()
	{
		Application.OpenURL ("https://product-insights.example/#/cookies");
	}
}
