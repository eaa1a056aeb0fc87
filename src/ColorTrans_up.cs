using UnityEngine;

public class ColorTrans_up : MonoBehaviour
{
    float trans2;
    Renderer ren;
    public Material trangles_mat;
    // Use this for initialization
    void OnEnable()
    {
        ren = GetComponent<Renderer>();
        trans2 = trangles_mat.GetFloat("_Transparency");
    }
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Rises 0.001 per frame up to 0.16, so speed follows frame rate; from 0.05, about 110
        // frames.
        if (trans2 < .16f)
        {
            trans2 = trans2 + .001f;
            trangles_mat.SetFloat("_Transparency", trans2);
        }
    }
}
