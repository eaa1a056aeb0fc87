/*
 * Holds animation-step handlers: one grows the particle group and starts a transparency fade,
 * another reveals two texts, and disabling the object resets the triangle material.
 */
using UnityEngine;

public class Animation_events_particles : MonoBehaviour
{
    bool animclip1_played = false;
    public Material trangles_mat;
    public bool asdf = false;
    public GameObject text1, text2,phone;
    public Animation particle_anim;
    public GameObject particles;
    public bool logo_visibility;
    public GameObject color_transperency_down;
    // Use this for initialization
    void Start()
    {
    }

    private void OnEnable()
    {
    }

    // Update is called once per frame
    void Update()
    { 
    }
    public void increaseParticle_size()
    {
      
        // Scales the particles' parent, not the particles object itself, to 3.551234 on every axis
        // over 15 seconds.
        iTween.ScaleTo(particles.transform.parent.gameObject, iTween.Hash("x", 3.551234f, "y", 3.551234f, "z", 3.551234f, "time", 15));
        color_transperency_down.SetActive(true);
    }
    public void text_anim()
    {
        text1.SetActive(true);
        text2.SetActive(true);
    }
    private void OnDisable()
    {
        // Resets _Transparency to 0.16, the same value ColorTrans_up climbs toward.
        trangles_mat.SetFloat("_Transparency", 0.16f);
    }

}
