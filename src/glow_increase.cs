using UnityEngine;

public class glow_increase : MonoBehaviour {

	public GameObject pointGlow;
	public GameObject middle_glow;

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// Runs on every enable and tweens both glows from their current scale over five seconds.
	/// </summary>
	void OnEnable ()
	{
		iTween.ScaleTo (pointGlow, iTween.Hash ("x", 0.05f, "y", 0.05f, "z", 0.05f, "time", 5.0f));
		iTween.ScaleTo (middle_glow, iTween.Hash ("x", 0.2f, "y", 0.2f, "z", 0.2f, "time", 5.0f));
	}
	// Update is called once per frame
	void Update () {
		
	}
}
