// The jobs of the scene "working", through the scene as the start builds it (example/Working.cs) and the
// stand-in player's frames.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class SceneTests
{
	public SceneTests ()
	{
		Player.Reset ();
		PlayerPrefs.DeleteAll ();
		Player.AddLevel ("working", Working.Build);
	}

	static void Load ()
	{
		Application.LoadLevel ("working");
		Player.Frame ();
	}

	[Fact]
	public void Launch_ShowsPanel1OnTheFirstTwoRuns_ThenPanel2_AndAHomeReturnLeavesThePanels ()
	{
		Load ();
		Assert.True (Working.panel1.activeSelf);
		Load ();
		Assert.True (Working.panel1.activeSelf);
		Load ();
		Assert.False (Working.panel1.activeSelf);
		Assert.True (Working.panel2.activeSelf);

		PlayerPrefs.DeleteAll ();
		Load ();
		PlayerPrefs.SetString ("HomePressed", "true");
		Load ();
		Assert.False (Working.panel1.activeSelf);
		Assert.False (PlayerPrefs.HasKey ("second_time"));
	}
}
