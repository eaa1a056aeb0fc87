/*
 * Hides the brain/CPU and labels on request; StepsPanel_ON hands over from the NPU panel to the
 * steps panel by clearing LogoPanel's npuPanel_active flag, hiding the centre panel and glows, and
 * showing the circular background and the steps panel.
 */
using UnityEngine;

public class off_npuPanel_sideContents : MonoBehaviour {

	public GameObject NPUPanel_center;
	public GameObject brain_n_cpu;
	public GameObject npuPanel_labels;
	public GameObject bgCircular;
	public GameObject stepsPanel; 
	public GameObject npuPanel_active_script;
	public GameObject glowEffects;
	public bool stepsPanel_active;


	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void side_npu_off ()
	{
		brain_n_cpu.SetActive (false);
		npuPanel_labels.SetActive (false);
	}

	public void StepsPanel_ON ()
	{
		npuPanel_active_script.GetComponent<LogoPanel >().npuPanel_active = false;
		NPUPanel_center.SetActive (false);
		glowEffects.SetActive (false);
		bgCircular.SetActive (true);
		stepsPanel.SetActive (true);
		stepsPanel_active = true;
	}
}
