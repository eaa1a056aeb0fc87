// The start: does the host's part. It loads the scene "working" through the stand-in player, runs it for a
// second, then delivers each word as a user's tap, as Unity's UI would, and runs one more second after it.
using System;
using UnityEngine;

Player.AddLevel ("working", Working.Build);
Application.LoadLevel ("working");
Player.Run (1);
foreach (var word in args) {
	if (Player.quit)
		break;
	Action tap = word switch {
		"swipe-left" => () => Working.Swipe (400, 100),
		"swipe-right" => () => Working.Swipe (100, 400),
		"skip" => Working.pager.OnSkip_click,
		"discover" => Working.arMode.Ondiscover_click,
		"save" => Working.menu.OnSaveImagePress,
		"not-sure" => Working.menu.OnNotSure,
		"dive-in" => Working.menu.OnDiveInDeeper,
		"terms" => Working.menu.OnTermOfUse,
		"privacy" => Working.menu.OnPrivacyPolicy,
		"cookies" => Working.menu.OnCookies,
		"home" => Working.arMode.onHomeClick,
		"back" => () => Player.Key (KeyCode.Escape),
		_ => null
	};
	if (tap == null) {
		Console.WriteLine ("unknown word, skipped: " + word);
		continue;
	}
	Console.WriteLine ("> " + word);
	tap ();
	Player.Run (1);
	Console.WriteLine ($"  panel1 {On (Working.panel1)}, panel2 {On (Working.panel2)}, UI {On (Working.UI)}, AR {On (Working.AR)}, msgbox {On (Working.msgbox)}; {Screen.orientation}; url {Player.url ?? "none"}");
}
if (Player.quit)
	Console.WriteLine ("the player has quit");

static string On (GameObject go) => go.activeSelf ? "on" : "off";
