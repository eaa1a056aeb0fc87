/*
 * Lowers the material's _Transparency each frame, starting from the value read at enable, until it
 * is no longer above 0.0001. It steps by 0.01 when the object is named "opacity_plane" and by
 * 0.001 otherwise.
 */
using UnityEngine;

public class ColorTrans_zero : MonoBehaviour
{
    float trans3;
    Renderer ren;
    public Material trangles_mat;
    // Use this for initialization
    void OnEnable()
    {
        ren = GetComponent<Renderer>();
        trans3 = trangles_mat.GetFloat("_Transparency");       
    }
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (trans3 > .0001f)
        {
            // Starting from 0.16, the plane fades in about 16 frames and other objects in about
            // 160.
            if (this.gameObject.name == "opacity_plane")
            {
                trans3 = trans3 - .01f;
            }
            else
            {
                trans3 = trans3 - .001f;
            }
            trangles_mat.SetFloat("_Transparency", trans3); 
        }
    }
}
