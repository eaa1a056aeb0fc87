// The scene "working", built in code as the Unity scene holds it: the objects that the scripts look up, the
// scripts on them with their public fields wired, and the states that the scripts expect at load.
using UnityEngine;
using Vuforia;

public static class Working
{
	public static GameObject splashCamera, UI, panel1, panel2, msgbox, uicam, AR;
	public static swipe pager;
	public static saveTarget menu;
	public static ARMode arMode;

	static GameObject Make (string name, bool active, GameObject parent = null)
	{
		var go = new GameObject (name);
		go.SetActive (active);
		go.transform.parent = parent?.transform;
		return go;
	}

	public static void Build ()
	{
		splashCamera = Make ("splash camera", true);
		UI = Make ("UI", false);
		Make ("ui", true, UI);
		panel1 = Make ("panel1", false);
		panel2 = Make ("panel2", false);

		pager = panel1.AddComponent<swipe> ();
		pager.panel1 = panel1;
		pager.panel2 = panel2;
		pager.minSwipeDistX = 100;
		pager.tex1 = Make ("tex1", true, panel1);
		pager.tex2 = Make ("tex2", true, panel1);
		pager.tex3 = Make ("tex3", true, panel1);
		pager.tex2.transform.localPosition = new Vector3 (450, 0, 0);
		pager.tex3.transform.localPosition = new Vector3 (900, 0, 0);

		// saveTarget sits on UI, which stays on in AR mode, so a save from there still gets its saved-image event.
		menu = UI.AddComponent<saveTarget> ();
		menu.saveimage_lbl = Make ("image saved", false, panel2);
		menu.notSure_btn = Make ("not sure", true, Make ("not sure drawer", true, panel2));
		menu.notSure_btn.transform.localScale = new Vector3 (3.898991f, 0f, 2.467714f);
		menu.arrow = Make ("arrow", true, panel2);
		menu.texture = new Texture2D (2, 2) { name = "Demo Marker" };
		menu.texture.LoadImage (new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });

		msgbox = Make ("msgbox", false);
		uicam = Make ("uicam", true);
		uicam.AddComponent<Camera> ();
		AR = Make ("AR", true);
		var arCamera = Make ("AR camera", true, AR);
		arCamera.AddComponent<VuforiaBehaviour> ();
		arCamera.AddComponent<FocusMode> ();

		var main = Make ("main", false);
		arMode = main.AddComponent<ARMode> ();
		arMode.AR = AR;
		arMode.uicam = uicam;
		arMode.panel1 = panel1;
		arMode.Panel2 = panel2;
		arMode.msgbox = msgbox;
		arMode.imageTarget = Make ("imageTarget", true);
		var restart = main.AddComponent<check_for_restart> ();
		restart.UI = UI;
		restart.AR = AR;
		restart.panel1 = panel1;
		restart.panel2 = panel2;
		restart.camera = splashCamera;
		var launch = main.AddComponent<panel1_appearnce> ();
		launch.panel1 = panel1;
		launch.panel2 = panel2;
		main.SetActive (true);
	}

	/// <summary>A user's swipe: a touch that begins at one x and ends, a frame later, at another.</summary>
	public static void Swipe (float from, float to)
	{
		Player.Touch (new Touch { position = new Vector2 (from, 0), phase = TouchPhase.Began });
		Player.Frame ();
		Player.Touch (new Touch { position = new Vector2 (to, 0), phase = TouchPhase.Ended });
	}
}
