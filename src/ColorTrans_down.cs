/*
 * Lowers the triangle material's _Transparency by 0.001 each frame, starting from the value read
 * at enable, until it is no longer above 0.05.
 */
using UnityEngine;

public class ColorTrans_down : MonoBehaviour
{
    float trans1;
    float trans2;
    Renderer ren;
    public Material trangles_mat;
    // Use this for initialization
    void OnEnable()
    {
        ren = GetComponent<Renderer>();
        trans1 = trangles_mat.GetFloat("_Transparency");        
    }
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Starting from 0.16, the fade takes about 110 frames.
        if (trans1 > 0.05f)
        {
            trans1 = trans1 - .001f;
            trangles_mat.SetFloat("_Transparency", trans1);
        }
        
    }
}
