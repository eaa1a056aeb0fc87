/*
 * When enabled, shrinks point_glow to nothing and, after nine seconds, hands over to the NPU
 * panel, then deactivates itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LogoPanel : MonoBehaviour
{
    public GameObject part2, npu_panel_center, npuPanel_sideContents, point_glow;
    public Material particle_brain;
    public GameObject logoPanel_active_script;
    public bool npuPanel_active;
    public GameObject glowEffects;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnEnable()
    {
        // The shrink starts after 3 s and lasts 15 s, so it is still running when startNPU
        // switches panels at 9 s.
        iTween.ScaleTo(point_glow, iTween.Hash("x", 0f, "y", 0f, "z", 0f, "time", 15,"delay",3f));
       
        StartCoroutine(startNPU());
    }
    IEnumerator startNPU()
    {
        yield return new WaitForSeconds(9);
        npu_panel_center.SetActive(true);
        npuPanel_active = true;
        particle_brain.SetFloat("_Transparency", 0.16f);
        glowEffects.SetActive(false);
        part2.SetActive(true);
        npuPanel_sideContents.SetActive(true);
        // logoPanel_active_script must carry an anim_event_phone component; if GetComponent finds
        // none, this line throws and the object is never deactivated.
        logoPanel_active_script.GetComponent<anim_event_phone>().logoPanel_active = false;
        // Deactivating this object also stops this coroutine, which is why this step comes last.
        gameObject.SetActive(false);
    }
}
