using UnityEngine;
using Vuforia;

public class FocusMode : MonoBehaviour {

	bool mVuforiaStarted = false;

	// Use this for initialization
	void Start () {
		VuforiaBehaviour vuforia = (VuforiaBehaviour) FindObjectOfType(typeof(VuforiaBehaviour));
		
		if(vuforia)
		{
			vuforia.RegisterVuforiaStartedCallback(OnQCARStarted);
		}
		else
		{
			Debug.Log("Failed to find QCARBehaviour in current scene");
		}
	}

	/// <summary>
	/// Runs from the Vuforia started callback. It tries continuous autofocus first and falls back
	/// to normal focus if the device refuses it.
	/// </summary>
	void OnQCARStarted()
	{
		mVuforiaStarted = true;

		bool result = CameraDevice.Instance.SetFocusMode(CameraDevice.FocusMode.FOCUS_MODE_CONTINUOUSAUTO);

		// If continuous autofocus mode fails, attempt to set to a different mode
		if(!result) CameraDevice.Instance.SetFocusMode(CameraDevice.FocusMode.FOCUS_MODE_NORMAL);
	}
}
