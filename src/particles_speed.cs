using UnityEngine;

public class particles_speed : MonoBehaviour {
	Animation anim;
	// Use this for initialization
	void Start () {
		// The first child must carry an Animation component.
		anim = transform.GetChild (0).GetComponent<Animation> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (anim.isPlaying) {
			// After 7 seconds into the clip, playback slows to 70% speed.
			if (anim ["ParticlesAnim_Final"].time > 7.0f) {
				anim ["ParticlesAnim_Final"].speed = 0.7f;
			}
		}
	}
}
