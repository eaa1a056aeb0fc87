using UnityEngine;

public class ARToggle : MonoBehaviour
{
    public bool ON;
  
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
        // Set on each enable; never reset here, even on disable.
        ON = true;
    }
    private void OnDisable()
    {
       
    }
}
