using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the "+N" cash popup that ButtonWork shows, fills and hides.
/// </summary>
public class textFadeOut : MonoBehaviour
{
    public Text cashDisplay;
    public static textFadeOut agent;

    void Awake()
    {
        agent = this;
    }
}
