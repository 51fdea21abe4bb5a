/*
 * Fades this object's renderer in or out over three seconds. FadeOut and FadeIn start an iTween
 * value tween whose updates call setAlpha by name, and setAlpha applies the alpha to every
 * material on the renderer.
 */
using UnityEngine;

public class fadeOutAndFadeIn : MonoBehaviour
{

    public static fadeOutAndFadeIn agent;
    void Start()
    {
        agent = this;
    }

    void Update()
    {

    }


    public void FadeOut()
    {
        iTween.ValueTo(gameObject, iTween.Hash("from", 1f, "to", 0f, "time", 3f, "easetype", "linear", "onupdate", "setAlpha"));

    }

    public void FadeIn()
    {
        iTween.ValueTo(gameObject, iTween.Hash("from", 0f, "to", 1f, "time", 3f, "easetype", "linear", "onupdate", "setAlpha"));

    }
    public void setAlpha(float newAlpha)
    {
        foreach (Material mat in GetComponent<Renderer>().materials)
        {
            mat.color = new Color(mat.color.r, mat.color.g, mat.color.b, newAlpha);
        }

    }

}
