// The jobs of the scene "working", through the scene as the start builds it (example/Working.cs) and the
// stand-in player's frames.
using System;
using System.IO;
using UnityEngine;
using Vuforia;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class SceneTests
{
	/// <summary>
	/// The Player, PlayerPrefs and Working statics are shared by all tests, hence no parallel runs;
	/// Reset clears the scene, input, screen and flags but not the prefs, so those are cleared
	/// here.
	/// </summary>
	public SceneTests ()
	{
		Player.Reset ();
		PlayerPrefs.DeleteAll ();
		Player.AddLevel ("working", Working.Build);
	}

	/// <summary>
	/// Frame ends the old scene, runs the pending builder, then sends Start and Update; prefs
	/// survive the reload, so repeated Loads act as repeated runs of the app.
	/// </summary>
	static void Load ()
	{
		Application.LoadLevel ("working");
		Player.Frame ();
	}

	[Fact]
	public void Launch_ShowsPanel1OnTheFirstTwoRuns_ThenPanel2_AndAHomeReturnLeavesThePanels ()
	{
		// The prefs are not cleared between these three Loads, so they are the first, second and
		// third run.
		Load ();
		Assert.True (Working.panel1.activeSelf);
		Load ();
		Assert.True (Working.panel1.activeSelf);
		Load ();
		Assert.False (Working.panel1.activeSelf);
		Assert.True (Working.panel2.activeSelf);

		// The prefs are cleared again, so the Load below is a first run, and the one after it
		// follows a return from home.
		PlayerPrefs.DeleteAll ();
		Load ();
		PlayerPrefs.SetString ("HomePressed", "true");
		Load ();
		Assert.False (Working.panel1.activeSelf);
		Assert.False (PlayerPrefs.HasKey ("second_time"));
	}

	[Fact]
	public void SceneStart_AfterASecond_DestroysTheSplashCamera_ShowsUI_AndHidesAR ()
	{
		Load ();
		// 0.9 s rounds to 54 frames and 0.2 s to 12, which puts the two checks on either side of
		// the one-second mark; a destroyed object converts to false.
		Player.Run (0.9f);
		Assert.True (Working.splashCamera);
		Player.Run (0.2f);
		Assert.False (Working.splashCamera);
		Assert.True (Working.UI.activeSelf);
		Assert.False (Working.AR.activeSelf);
	}

	[Fact]
	public void SceneStart_AfterHome_ShowsPanel2_AndDeletesTheFlag ()
	{
		PlayerPrefs.SetString ("HomePressed", "true");
		Load ();
		Player.Run (1.1f);
		Assert.True (Working.UI.activeSelf && Working.panel2.activeSelf);
		Assert.False (Working.panel1.activeSelf);
		Assert.False (PlayerPrefs.HasKey ("HomePressed"));
	}

	[Fact]
	public void SceneStart_OnRestart_RunsDiscover_HidesTheMenu_AndTurnsToLandscapeASecondLater ()
	{
		PlayerPrefs.SetString ("restart", "true");
		Load ();
		Player.Run (1.1f);
		Assert.True (Working.AR.activeSelf);
		Assert.True (Working.UI.activeSelf);
		Assert.False (Working.UI.transform.Find ("ui").gameObject.activeSelf);
		Assert.False (Working.panel1.activeSelf || Working.panel2.activeSelf);
		Assert.False (PlayerPrefs.HasKey ("restart"));
		Assert.Equal (ScreenOrientation.Portrait, Screen.orientation);
		Player.Run (1f);
		Assert.Equal (ScreenOrientation.LandscapeLeft, Screen.orientation);
		Assert.False (PlayerPrefs.HasKey ("landscape"));
	}

	/// <summary>
	/// Began arrives in one frame and Ended in the first frame of this Run; the default 0.6 s, 36
	/// frames, lets a page move finish before the next swipe.
	/// </summary>
	static void Swipe (float from, float to, float wait = 0.6f)
	{
		Working.Swipe (from, to);
		Player.Run (wait);
	}

	/// <summary>
	/// Build starts the pages at x 0, 450 and 900.
	/// </summary>
	static float[] Pages () => new[] { Working.pager.tex1.transform.localPosition.x, Working.pager.tex2.transform.localPosition.x, Working.pager.tex3.transform.localPosition.x };

	[Fact]
	public void Pager_SwipesMoveThePagesBy450UpToMinus900AndBack_AndSkipResetsThemAndShowsTheMenu ()
	{
		Load ();
		Swipe (400, 100);
		Assert.Equal (new[] { -450f, 0f, 450f }, Pages ());
		// Two more left swipes go to -450 and then -900, and the third is expected to change
		// nothing at the last page; the right swipes below stop at 0 the same way.
		Swipe (400, 100);
		Swipe (400, 100);
		Assert.Equal (new[] { -900f, -450f, 0f }, Pages ());
		Swipe (100, 400);
		Assert.Equal (-450f, Pages () [0]);
		Swipe (100, 400);
		Swipe (100, 400);
		Assert.Equal (new[] { 0f, 450f, 900f }, Pages ());
		Swipe (400, 100);
		Assert.Equal (new[] { -450f, 0f, 450f }, Pages ());
		Working.pager.OnSkip_click ();
		Assert.Equal (new[] { 0f, 450f, 900f }, Pages ());
		Assert.False (Working.panel1.activeSelf);
		Assert.True (Working.panel2.activeSelf);
	}

	[Fact]
	public void Pager_IgnoresAShortSwipe_AndOneDuringTheMove ()
	{
		Load ();
		// A 50-unit move is under the minSwipeDistX of 100 set in Build; the next swipe waits only
		// 3 frames, so the one after it lands mid-move and must not add a second step.
		Swipe (400, 350);
		Assert.Equal (0f, Pages () [0]);
		Swipe (400, 100, 0.05f);
		Swipe (400, 100);
		Assert.Equal (-450f, Pages () [0]);
	}

	[Fact]
	public void Discover_ShowsAR_SavesLandscape_AndTurnsToLandscapeThreeSecondsLater ()
	{
		// The scene is built directly, with no level pending, so the first Run frame sends Start
		// to its scripts.
		Working.Build ();
		Working.AR.SetActive (false);
		Player.Run (1f);
		Assert.Equal (CameraClearFlags.Skybox, Working.uicam.GetComponent<Camera> ().clearFlags);
		// A landscape set from outside is expected back at portrait one frame later.
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Player.Frame ();
		Assert.Equal (ScreenOrientation.Portrait, Screen.orientation);
		Working.pager.OnSkip_click ();
		Working.arMode.Ondiscover_click ();
		Player.Run (2.9f);
		Assert.True (Working.AR.activeSelf);
		Assert.False (Working.panel2.activeSelf);
		Assert.Equal ("true", PlayerPrefs.GetString ("landscape"));
		Assert.Equal (CameraClearFlags.Depth, Working.uicam.GetComponent<Camera> ().clearFlags);
		Assert.Equal (ScreenOrientation.Portrait, Screen.orientation);
		Assert.True (Working.msgbox.activeSelf);
		Player.Run (0.2f);
		Assert.Equal (ScreenOrientation.LandscapeLeft, Screen.orientation);
		Assert.False (Working.msgbox.activeSelf);
		// TurnDevice changes the display only in AutoRotation mode, so reading portrait here shows
		// the scene left the screen free to rotate.
		Player.TurnDevice (ScreenOrientation.Portrait);
		Assert.Equal (ScreenOrientation.Portrait, Screen.orientation);
	}

	[Fact]
	public void HomeReloadsTheSceneAndSavesTheFlag_AndEscapeQuits ()
	{
		Load ();
		Player.Run (1f);
		var before = Working.panel1;
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Working.arMode.onHomeClick ();
		Player.Frame ();
		// The reload's EndScene destroyed the old panel1, so it now converts to false.
		Assert.False (before);
		Assert.Equal ("true", PlayerPrefs.GetString ("HomePressed"));
		Assert.Equal (ScreenOrientation.Portrait, Screen.orientation);
		// The key reaches GetKeyDown on the next frame only; once quit is set, later frames do
		// nothing.
		Player.Key (KeyCode.Escape);
		Player.Frame ();
		Assert.True (Player.quit);
	}

	[Fact]
	public void Save_WritesTheMarkerPicture_AndShowsTheLabelForThreeSeconds ()
	{
		Load ();
		Player.Run (1f);
		// ScreenshotManager here writes to <Pictures>/<album>/<name>.<type>; a file left from an
		// earlier run is removed so it cannot pass the check.
		string path = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.MyPictures, Environment.SpecialFolderOption.DoNotVerify), "jpg", "Demo Marker.jpg");
		if (File.Exists (path))
			File.Delete (path);
		Working.menu.OnSaveImagePress ();
		// The texture here keeps the bytes loaded in Build without decoding them.
		Assert.Equal (new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 }, File.ReadAllBytes (path));
		Assert.True (Working.menu.saveimage_lbl.activeSelf);
		Player.Run (3.1f);
		Assert.False (Working.menu.saveimage_lbl.activeSelf);

		// UI carries saveTarget; with it off, a second save is expected to leave the label off.
		Working.UI.SetActive (false);
		Working.menu.OnSaveImagePress ();
		Assert.False (Working.menu.saveimage_lbl.activeSelf);
	}

	[Fact]
	public void NotSure_Expands_IgnoresATapDuringTheTween_ThenCollapses ()
	{
		Load ();
		var button = Working.menu.notSure_btn.transform;
		Working.menu.OnNotSure ();
		// The second tap lands mid-tween and must be ignored; the exact checks below need the end
		// values reached exactly.
		Player.Run (0.2f);
		Working.menu.OnNotSure ();
		Player.Run (1f);
		Assert.Equal (44f, button.parent.localPosition.y);
		Assert.Equal (2.33528f, button.localScale.y);
		Assert.Equal (-180f, Working.menu.arrow.transform.localEulerAngles.z);
		Working.menu.OnNotSure ();
		Player.Run (1.1f);
		Assert.Equal (-30f, button.parent.localPosition.y);
		Assert.Equal (0f, button.localScale.y);
		Assert.Equal (0f, Working.menu.arrow.transform.localEulerAngles.z);
	}

	[Fact]
	public void Links_OpenTheirPages ()
	{
		Load ();
		Working.menu.OnDiveInDeeper ();
		Assert.Equal ("https://product-insights.example", Player.url);
		Working.menu.OnTermOfUse ();
		Assert.Equal ("https://product-insights.example/#/terms", Player.url);
		Working.menu.OnPrivacyPolicy ();
		Assert.Equal ("https://product-insights.example/#/privacy", Player.url);
		Working.menu.OnCookies ();
		Assert.Equal ("https://product-insights.example/#/cookies", Player.url);
	}

	[Fact]
	public void Focus_IsContinuousAutofocus ()
	{
		Load ();
		Assert.Equal (CameraDevice.FocusMode.FOCUS_MODE_CONTINUOUSAUTO, CameraDevice.Instance.focusMode);
	}

	[Fact]
	public void Focus_FallsBackToNormal_AndLogsWithoutVuforia ()
	{
		Load ();
		// CameraDevice.Instance is static and untouched by Reset, so the mode is cleared right
		// after the reload that needs it.
		CameraDevice.Instance.unsupported.Add (CameraDevice.FocusMode.FOCUS_MODE_CONTINUOUSAUTO);
		Load ();
		CameraDevice.Instance.unsupported.Clear ();
		Assert.Equal (CameraDevice.FocusMode.FOCUS_MODE_NORMAL, CameraDevice.Instance.focusMode);

		// Only an object with FocusMode and no VuforiaBehaviour remains; Debug.Log writes to
		// Console, so redirecting Console.Out for one frame catches its message.
		Player.Reset ();
		new GameObject ("camera").AddComponent<FocusMode> ();
		var log = new StringWriter ();
		var console = Console.Out;
		Console.SetOut (log);
		Player.Frame ();
		Console.SetOut (console);
		Assert.Contains ("Failed to find QCARBehaviour", log.ToString ());
	}
}
