/*
 * Drives the particle stage through calls made from outside. Fade-in grows the point glow to 0.09
 * over 30 s and shows the particles. Fade-out swaps the transparency objects, shows TEXT2 and
 * shrinks all three glows to zero over 10 s. Then the particles turn off and the wait sprite
 * replaces this panel.
 */
using UnityEngine;

public class part6_panel : MonoBehaviour {

	public GameObject particles;
	public GameObject transperency_up;
	public GameObject transperency_down;
	public GameObject pointGlow_grow;
	public GameObject pointGlow;
	public GameObject middleGlow;
	public GameObject wait_sprite;
	public GameObject TEXT2;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void particle_fadeIn ()
	{
		iTween.ScaleTo (pointGlow_grow, iTween.Hash ("x", 0.09f, "y", 0.09f, "z", 0.09f, "time", 30.0f));
		particles.SetActive (true);
		transperency_up.SetActive (true);
	}

	public void particle_fadeOut ()
	{
		transperency_up.SetActive (false);
		transperency_down.SetActive (true);
		TEXT2.SetActive (true);
		iTween.ScaleTo (pointGlow_grow, iTween.Hash ("x",  0f, "y", 0f, "z", 0f, "time", 10.0f));
		iTween.ScaleTo (pointGlow, iTween.Hash ("x",  0f, "y", 0f, "z", 0f, "time", 10.0f));
		iTween.ScaleTo (middleGlow, iTween.Hash ("x",  0f, "y", 0f, "z", 0f, "time", 10.0f));
	}

	public void particles_OFF ()
	{
		particles.SetActive (false);
	}

	public void waitSprite_ON ()
	{
		wait_sprite.SetActive (true);
		// This panel is deactivated only after the sprite is on, so there is no gap between them.
		gameObject.SetActive (false);
	}

}
