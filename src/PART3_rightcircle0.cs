using UnityEngine;

public class PART3_rightcircle0 : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Deactivates its own GameObject; nothing in this class turns it back on.
    /// </summary>
    public void panel_OFF()
    {
        gameObject.SetActive(false);
    }
}
