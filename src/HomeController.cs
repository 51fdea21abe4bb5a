/*
 * Home menu actions: Startt loads the scene at build index 1, and the other two swap the home
 * panel for the about or options panel.
 */
using UnityEngine;

public class HomeController : MonoBehaviour
{
    public GameObject HomeMenu;
    public GameObject AboutMenu;
    public GameObject OptionsMenu;

    public void Startt()
    {
        Application.LoadLevel(1);
    }


    public void AboutUS()
    {
        AboutMenu.SetActive(true);
        HomeMenu.SetActive(false);
    }

    public void Settings()
    {
        OptionsMenu.SetActive(true);
        HomeMenu.SetActive(false);

    }

}
