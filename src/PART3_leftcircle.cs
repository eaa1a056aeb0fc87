using UnityEngine;

public class PART3_leftcircle : MonoBehaviour
{
    public GameObject leftText;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void text_ON()
    {
        leftText.SetActive(true);
    }
    /// <summary>
    /// Deactivates this object itself; it stays off until something enables it again.
    /// </summary>
    public void panelOFF()
    {
        gameObject.SetActive(false);
    }
}
