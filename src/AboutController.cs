/*
 * About panel actions: three buttons open external social pages in the browser through
 * Application.OpenURL, and Back hides the about panel and shows the home panel again.
 */
using UnityEngine;

public class AboutController : MonoBehaviour
{

    public GameObject HomeMenu;
    public GameObject AboutMenu;

    public void Twitter()
    {
        Application.OpenURL("https://twitter.com/SampleGamesDev");
    }

    public void Facebook()
    {
        Application.OpenURL("https://www.facebook.com/samplegamesdev/");
    }

    public void GPlus()
    {
        Application.OpenURL("https://plus.google.com/u/0/000000000000000000000");
    }

    public void Back()
    {
        HomeMenu.SetActive(true);
        AboutMenu.SetActive(false);
    }
}
