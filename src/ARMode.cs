/*
 * Keeps the screen in portrait while panel1 or Panel2 is open and lets it auto-rotate otherwise,
 * with msgbox shown as a rotate prompt in portrait. Ondiscover_click enters AR and asks for
 * LandscapeLeft after three seconds, and onHomeClick returns to portrait and reloads the "working"
 * scene.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ARMode : MonoBehaviour
{

    public GameObject AR;
    public GameObject uicam;
    public GameObject panel1;
    public GameObject Panel2;
    public GameObject msgbox;
    public GameObject imageTarget;
    bool msgbx;
    // Use this for initialization
    void Start()
    {
        
    }
    void OnEnable()
    {
      
    }
    
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
        



        // This is checked every frame, so the orientation follows the panels as soon as either one
        // is opened or closed.
        if (panel1.activeSelf==true || Panel2.activeSelf==true)
        {
            Screen.orientation = ScreenOrientation.Portrait;
            Debug.Log("..1..");
        } else 
        {
            Screen.orientation = ScreenOrientation.AutoRotation;
            Debug.Log("..3..");
        }

        Debug.Log(Screen.currentResolution);

        // The camera and message checks below run only while msgbx is false.
        if (!msgbx)
        {
            ScreenOrientation currentOrientation = Screen.orientation;
            if (AR.activeSelf)
            {
                // While AR is active, the UI camera clears depth only, so it draws over what other
                // cameras rendered instead of wiping it.
                uicam.GetComponent<Camera>().clearFlags = CameraClearFlags.Depth;
            }
            // Portrait, as forced above while a panel is active, shows the rotate message and
            // LandscapeLeft hides it; other orientations leave it unchanged.
            if (currentOrientation == ScreenOrientation.Portrait)
            {
                msgbox.SetActive(true);
            }
            else if (currentOrientation == ScreenOrientation.LandscapeLeft)
            {
                msgbox.SetActive(false);
            }
        }
    }

    public void Ondiscover_click()
    {
        AR.SetActive(true);
        Panel2.SetActive(false);
        PlayerPrefs.SetString("landscape", "true");
        StartCoroutine(change_screenorient());
    }
    /// <summary>
    /// Waits three seconds before forcing LandscapeLeft.
    /// </summary>
    IEnumerator change_screenorient()
    {
        yield return new WaitForSeconds(3);
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }

    public void onHomeClick()
    {
        Screen.orientation = ScreenOrientation.Portrait;
        Application.LoadLevel("working");
        PlayerPrefs.SetString("HomePressed", "true");
        Screen.orientation = ScreenOrientation.Portrait;
    }
}
