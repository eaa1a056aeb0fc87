/*
 * Switches the CPU and brain ray objects and their labels on and off in stages. rays_ON shows both
 * rays with the standard CPU and NPU labels, and lbl_change swaps those labels for the sequential
 * and network processing ones. rays_OFF and lbl_OFF then hide the rays and the second pair of
 * labels.
 */
using UnityEngine;

public class CPURays_ON : MonoBehaviour
{
    public GameObject cpuRays, brainRays, standerdCPU_lbl, NPU_lbl, sequentialProcessing_lbl, nwProcessing_lbl;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void rays_ON()
    {
        cpuRays.SetActive(true);
        brainRays.SetActive(true);
        standerdCPU_lbl.SetActive(true);
        NPU_lbl.SetActive(true);
    }
    public void lbl_change()
    {
        standerdCPU_lbl.SetActive(false);
        NPU_lbl.SetActive(false);
        sequentialProcessing_lbl.SetActive(true);
        nwProcessing_lbl.SetActive(true);
    }
    public void rays_OFF()
    {

        cpuRays.SetActive(false);
        brainRays.SetActive(false);
    }
    public void lbl_OFF()
    {
        sequentialProcessing_lbl.SetActive(false);
        nwProcessing_lbl.SetActive(false);
    }
}
