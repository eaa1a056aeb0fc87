using UnityEngine;

public class adjust_transperency : MonoBehaviour {


	public Material trangles_mat;
	public GameObject homebtn;

	// Use this for initialization
	void Start () {
	
	}

	/// <summary>
	/// The shared material goes back to 0.16 on enable and disable alike.
	/// </summary>
	void OnEnable ()
	{
		trangles_mat.SetFloat ("_Transparency", 0.16f);
		homebtn.SetActive (true);
	}

	void OnDisable ()
	{
		trangles_mat.SetFloat ("_Transparency", 0.16f);
	}
	// Update is called once per frame
	void Update () {
		
	}
}
