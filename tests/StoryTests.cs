// The story's parts, through their scripts on objects made as the scene holds them, with the animation events
// called as the clips call them and frames run by the stand-in player.
using UnityEngine;
using Xunit;

public class StoryTests
{
	/// <summary>
	/// The float property through which these tests set and read each material's transparency.
	/// </summary>
	const string T = "_Transparency";

	public StoryTests () { Player.Reset (); }

	/// <summary>
	/// Creating an object inactive holds back OnEnable of components added to it, since
	/// AddComponent on an active object sends OnEnable at once, before the test has wired any
	/// fields.
	/// </summary>
	static GameObject O (bool active = true)
	{
		var go = new GameObject ("o");
		go.SetActive (active);
		return go;
	}

	static void Is (bool on, params GameObject[] objects)
	{
		foreach (var go in objects)
			Assert.Equal (on, go.activeSelf);
	}

	[Fact]
	public void Part1_ParticlesGrowAndFade_ThePhoneComesIn_AndTheLogoPanelTakesOver ()
	{
		var mat = new Material ();
		mat.SetFloat (T, 0.16f);
		// The down, up and zero scripts share mat and sit on inactive objects, so none of them can
		// change mat until its object is switched on.
		GameObject down = O (false), up = O (false), zero = O (false), particleParent = O ();
		down.AddComponent<ColorTrans_down> ().trangles_mat = mat;
		up.AddComponent<ColorTrans_up> ().trangles_mat = mat;
		zero.AddComponent<ColorTrans_zero> ().trangles_mat = mat;
		var events = O ().AddComponent<Animation_events_particles> ();
		events.trangles_mat = mat;
		events.particles = O ();
		events.particles.transform.parent = particleParent.transform;
		events.color_transperency_down = down;
		events.text1 = O (false);
		events.text2 = O (false);
		// particles_speed is added while its object is off and the object is switched on
		// afterwards, so the script is enabled only once the child's Animation exists; Play makes
		// that clip's states advance every frame.
		var speed = O (false);
		O ().transform.parent = speed.transform;
		var clip = speed.transform.GetChild (0).gameObject.AddComponent<Animation> ();
		speed.AddComponent<particles_speed> ();
		speed.SetActive (true);
		clip.Play ();

		// The events are called as the clip would call them; 2 s is 120 frames, in which mat is
		// expected to fall from 0.16 to about 0.05.
		events.increaseParticle_size ();
		events.text_anim ();
		Player.Run (2f);
		Assert.InRange (mat.GetFloat (T), 0.049f, 0.0505f);
		Is (true, down, events.text1, events.text2);

		var txt = O ().AddComponent<anim_event_txt> ();
		txt.phone = O (false);
		txt.color_transperency_down = down;
		txt.color_transperency_up = up;
		txt.blue_light1 = O ();
		txt.blue_light2 = O ();
		txt.white_light = O (false);
		txt.phone_anim ();
		txt.upTransperencey ();
		Is (true, txt.phone, txt.white_light, up);
		Is (false, down, txt.blue_light1, txt.blue_light2);
		Player.Run (2f);
		Assert.InRange (mat.GetFloat (T), 0.1595f, 0.161f);
		Player.Run (11.1f);
		Assert.Equal (3.551234f, particleParent.transform.localScale.x);
		Assert.Equal (0.7f, clip ["ParticlesAnim_Final"].speed);

		var phone = O ().AddComponent<anim_event_phone> ();
		// The phone script's object gets a parent because the test later reads that parent's
		// position.
		phone.transform.parent = O ().transform;
		phone.color_transperency_up = up;
		phone.color_transperency_zero = zero;
		phone.particle_parent = particleParent;
		phone.logo_panel = O (false);
		phone.maskObj = O ();
		phone.particle_transperency_zero ();
		phone.particle_inside_phone ();
		Player.Run (3.1f);
		Is (false, up);
		Assert.True (mat.GetFloat (T) <= 0.0001f);
		Assert.Equal (1.003247f, particleParent.transform.localScale.y);
		phone.logoPanel ();
		Is (true, phone.logo_panel);
		Is (false, phone.maskObj, particleParent);
		Assert.True (phone.logoPanel_active);
		Player.Run (8.1f);
		Assert.Equal (-0.502f, phone.transform.parent.localPosition.z);
		// Switching the events object off is expected to put mat back to its starting 0.16 after
		// the fades above.
		events.gameObject.SetActive (false);
		Assert.Equal (0.16f, mat.GetFloat (T));

		// The home button and 0.16 are expected right at the switch-on, before any frame runs, so
		// they come from enabling, which already sees the wired homebtn and material.
		var glow = O (false).AddComponent<glow_increase> ();
		glow.pointGlow = O ();
		glow.middle_glow = O ();
		var adjust = glow.gameObject.AddComponent<adjust_transperency> ();
		adjust.trangles_mat = new Material ();
		adjust.homebtn = O (false);
		glow.gameObject.SetActive (true);
		Is (true, adjust.homebtn);
		Assert.Equal (0.16f, adjust.trangles_mat.GetFloat (T));
		// mat is set to 0 so that the reset on disable below shows as a change back to 0.16.
		adjust.trangles_mat.SetFloat (T, 0f);
		Player.Run (5.1f);
		Assert.Equal (0.05f, glow.pointGlow.transform.localScale.x);
		Assert.Equal (0.2f, glow.middle_glow.transform.localScale.x);
		glow.gameObject.SetActive (false);
		Assert.Equal (0.16f, adjust.trangles_mat.GetFloat (T));
	}

	[Fact]
	public void Part1_AnOpacityPlaneFadesTenTimesFaster ()
	{
		var mat = new Material ();
		mat.SetFloat (T, 0.16f);
		var plane = new GameObject ("opacity_plane");
		plane.SetActive (false);
		plane.AddComponent<ColorTrans_zero> ().trangles_mat = mat;
		plane.SetActive (true);
		// 0.3 s is 18 frames, in which the plane named opacity_plane is expected to bring 0.16
		// down to 0.
		Player.Run (0.3f);
		Assert.True (mat.GetFloat (T) <= 0.0001f);
	}

	[Fact]
	public void Part1_TheBrainMaskHidesOnTheFirstFadeOnly_AndTheMaterialResetsOnDisable ()
	{
		var brain = O ().AddComponent<brainMask_MiddleOpacity> ();
		brain.brainMat = new Material ();
		brain.mask = O ();
		// The first call hides the mask and sets 0.26; the mask is turned back on to show that a
		// second call leaves it alone.
		brain.maskFadeOut ();
		Is (false, brain.mask);
		Assert.Equal (0.26f, brain.brainMat.GetFloat (T));
		brain.mask.SetActive (true);
		brain.maskFadeOut ();
		Is (true, brain.mask);
		brain.gameObject.SetActive (false);
		Assert.Equal (0.16f, brain.brainMat.GetFloat (T));
	}

	[Fact]
	public void Part2_TheLogoPanelHandsOverToTheNpuPanelAfterNineSeconds_ThenTheStepsAndRays ()
	{
		var phone = O ().AddComponent<anim_event_phone> ();
		// logoPanel_active is set as anim_event_phone would leave it, because LogoPanel is
		// expected to clear it when the NPU panel takes over.
		phone.logoPanel_active = true;
		var logo = O (false).AddComponent<LogoPanel> ();
		logo.part2 = O (false);
		logo.npu_panel_center = O (false);
		logo.npuPanel_sideContents = O (false);
		logo.point_glow = O ();
		logo.particle_brain = new Material ();
		logo.logoPanel_active_script = phone.gameObject;
		logo.glowEffects = O ();
		logo.gameObject.SetActive (true);
		// 8.9 s is 534 frames and 0.2 s 12 more, so the two checks fall on either side of nine
		// seconds after the switch-on, with a few frames of margin.
		Player.Run (8.9f);
		Is (false, logo.npu_panel_center);
		Player.Run (0.2f);
		Is (true, logo.npu_panel_center, logo.part2, logo.npuPanel_sideContents);
		Is (false, logo.glowEffects, logo.gameObject);
		Assert.True (logo.npuPanel_active);
		Assert.False (phone.logoPanel_active);
		Assert.Equal (0.16f, logo.particle_brain.GetFloat (T));
		Player.Run (9f);
		Assert.Equal (0f, logo.point_glow.transform.localScale.x);

		var side = O ().AddComponent<off_npuPanel_sideContents> ();
		side.NPUPanel_center = logo.npu_panel_center;
		side.brain_n_cpu = O ();
		side.npuPanel_labels = O ();
		side.bgCircular = O (false);
		side.stepsPanel = O (false);
		side.npuPanel_active_script = logo.gameObject;
		side.glowEffects = O ();
		// The side panel's calls stand for its clip events; StepsPanel_ON is expected to take the
		// active flag over from the LogoPanel object given as npuPanel_active_script.
		side.side_npu_off ();
		Is (false, side.brain_n_cpu, side.npuPanel_labels);
		side.StepsPanel_ON ();
		Is (false, side.NPUPanel_center, side.glowEffects);
		Is (true, side.bgCircular, side.stepsPanel);
		Assert.True (side.stepsPanel_active);
		Assert.False (logo.npuPanel_active);

		var rays = O ().AddComponent<CPURays_ON> ();
		rays.cpuRays = O (false);
		rays.brainRays = O (false);
		rays.standerdCPU_lbl = O (false);
		rays.NPU_lbl = O (false);
		rays.sequentialProcessing_lbl = O (false);
		rays.nwProcessing_lbl = O (false);
		rays.rays_ON ();
		Is (true, rays.cpuRays, rays.brainRays, rays.standerdCPU_lbl, rays.NPU_lbl);
		rays.lbl_change ();
		Is (false, rays.standerdCPU_lbl, rays.NPU_lbl);
		Is (true, rays.sequentialProcessing_lbl, rays.nwProcessing_lbl);
		rays.rays_OFF ();
		rays.lbl_OFF ();
		Is (false, rays.cpuRays, rays.brainRays, rays.sequentialProcessing_lbl, rays.nwProcessing_lbl);
	}

	[Fact]
	public void Part3_RunsItsTimeline_TheCircles_AndDayToNightToPart4 ()
	{
		var p3 = O (false).AddComponent<part3> ();
		p3.txt_morePowerful = O (false);
		p3.Mainbackground_Plane = O ();
		p3.part3_1st = O ();
		p3.part3_2nd = O (false);
		p3.dayAnim = O (false);
		p3.circles = O (false);
		// The runs below add up to 57, 63, 183, 1203 and 1353 frames, that is 0.95, 1.05, 3.05,
		// 20.05 and 22.55 s, probing each step of the timeline just before or after it.
		p3.gameObject.SetActive (true);
		Player.Run (0.95f);
		Is (false, p3.txt_morePowerful);
		Player.Run (0.1f);
		Is (true, p3.txt_morePowerful);
		Is (false, p3.circles);
		Player.Run (2f);
		Is (true, p3.circles);
		Player.Run (17f);
		Is (false, p3.part3_1st, p3.Mainbackground_Plane, p3.dayAnim);
		Is (true, p3.part3_2nd);
		Player.Run (2.5f);
		Is (true, p3.dayAnim);

		var left = O ().AddComponent<PART3_leftcircle> ();
		left.leftText = O (false);
		left.text_ON ();
		left.panelOFF ();
		var right = O ().AddComponent<part3_rightcircle> ();
		right.rightText = O (false);
		right.text_ON ();
		right.circle_OFF ();
		var right0 = O ().AddComponent<PART3_rightcircle0> ();
		right0.panel_OFF ();
		Is (true, left.leftText, right.rightText);
		Is (false, left.gameObject, right.gameObject, right0.gameObject);

		var day = O ().AddComponent<circularlightAnim_day> ();
		day.day_right_txt = O (false);
		day.day_left_txt = O (false);
		day.nightAnim = O (false);
		day.day_righttxt_ON ();
		day.day_leftttxt_ON ();
		day.nightAnim_start ();
		Is (true, day.day_right_txt, day.day_left_txt, day.nightAnim);
		Is (false, day.gameObject);
		// night goes on the nightAnim object that day switched on and shares day's two texts,
		// which its own calls are expected to hide.
		var night = day.nightAnim.AddComponent<circularlightAnim_night> ();
		night.day_right_txt = day.day_right_txt;
		night.day_left_txt = day.day_left_txt;
		night.night_right_txt = O (false);
		night.night_left_txt = O (false);
		night.part4_panel = O (false);
		night.part3_panel = p3.gameObject;
		// The toggle's object is switched on only after ARToggle is added, so ON is expected true
		// from enabling alone; part4Panel_ON is then expected to clear it.
		night.part3_ARToggle = O (false);
		var toggle = night.part3_ARToggle.AddComponent<ARToggle> ();
		night.part3_ARToggle.SetActive (true);
		Assert.True (toggle.ON);
		night.night_righttxt_ON ();
		night.night_leftttxt_ON ();
		Is (false, day.day_right_txt, day.day_left_txt);
		Is (true, night.night_right_txt, night.night_left_txt);
		night.part4Panel_ON ();
		Assert.False (toggle.ON);
		Is (false, night.part4_panel);
		// 1.05 s is 63 frames, just past the one-second mark after part4Panel_ON.
		Player.Run (1.05f);
		Is (true, night.part4_panel, p3.Mainbackground_Plane);
		Is (false, p3.gameObject);
	}

	[Fact]
	public void Parts4To6_FadeIn_PlayOnce_AndHandOver ()
	{
		var mat = new Material ();
		// mat starts at 1 here, so each fade is checked as falling into 0.05 to 0.2 after 1.5 s
		// and each reset as a return to 1.
		mat.SetFloat (T, 1f);
		var fade4 = O (false).AddComponent<opacity_transition_part4> ();
		fade4.mat = mat;
		fade4.anim = O ();
		var anim4 = fade4.anim.AddComponent<Animation> ();
		fade4.gameObject.SetActive (true);
		Player.Run (1.5f);
		Assert.False (anim4.isPlaying);
		Assert.InRange (mat.GetFloat (T), 0.05f, 0.2f);
		Player.Run (0.3f);
		Assert.True (anim4.isPlaying && fade4.start);
		// Disabling fade4 puts mat back to 1, which fade5 then starts from as fade4 did.
		fade4.gameObject.SetActive (false);
		Assert.Equal (1f, mat.GetFloat (T));

		var fade5 = O (false).AddComponent<opacity_transition_part5> ();
		fade5.mat = mat;
		fade5.bg_sprite = O (false);
		fade5.front_sprite = O (false);
		fade5.gameObject.SetActive (true);
		Player.Run (1.5f);
		Is (false, fade5.bg_sprite);
		Assert.InRange (mat.GetFloat (T), 0.05f, 0.2f);
		Player.Run (0.3f);
		Is (true, fade5.bg_sprite, fade5.front_sprite);
		fade5.gameObject.SetActive (false);
		Assert.Equal (1f, mat.GetFloat (T));

		var panel4 = O ().AddComponent<part4_panel> ();
		panel4.part5_screen = O (false);
		panel4.part4_bgscreen = O ();
		// Two frames are checked apart: after the first, part 5 shows while part 4 remains; after
		// the second, part 4 and its background are off.
		panel4.part5Panel_ON ();
		Player.Frame ();
		Is (true, panel4.part5_screen, panel4.gameObject);
		Player.Frame ();
		Is (false, panel4.gameObject, panel4.part4_bgscreen);

		var panel5 = O ().AddComponent<part5_panel> ();
		panel5.panel_part4 = O ();
		panel5.panel_part6 = O (false);
		var events6 = panel5.panel_part6.AddComponent<part6_animEvents> ();
		events6.phone = O ();
		events6.text1 = O (false);
		var phone = events6.phone.AddComponent<Animation> ();
		// part6_animEvents sits on the inactive part 6 panel, so it can act only once part6_ON
		// switches that panel on.
		panel5.part6_ON ();
		Player.Frame ();
		Is (true, panel5.panel_part6, events6.text1);
		Is (false, panel5.panel_part4);

		var p6 = O ().AddComponent<part6_panel> ();
		p6.particles = O (false);
		p6.transperency_up = O (false);
		p6.transperency_down = O (false);
		p6.pointGlow_grow = O ();
		p6.pointGlow = O ();
		p6.middleGlow = O ();
		p6.wait_sprite = O (false);
		p6.TEXT2 = O (false);
		p6.particle_fadeIn ();
		Is (true, p6.particles, p6.transperency_up);
		Player.Run (1f);
		Assert.InRange (p6.pointGlow_grow.transform.localScale.x, 0.9f, 0.99f);
		p6.particle_fadeOut ();
		Is (false, p6.transperency_up);
		Is (true, p6.transperency_down, p6.TEXT2);
		// 10.1 s is 606 more frames, after which the three glows' x scales are expected to add up
		// to 0, text1 to be off and the phone clip to be playing.
		Player.Run (10.1f);
		Assert.Equal (0f, p6.pointGlow_grow.transform.localScale.x + p6.pointGlow.transform.localScale.x + p6.middleGlow.transform.localScale.x);
		Is (false, events6.text1);
		Assert.True (phone.isPlaying);
		p6.particles_OFF ();
		p6.waitSprite_ON ();
		Is (false, p6.particles, p6.gameObject);
		Is (true, p6.wait_sprite);
	}
}
