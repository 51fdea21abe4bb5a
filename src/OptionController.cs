/*
 * Back hides the options panel and shows the home panel again.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionController : MonoBehaviour
{

    public GameObject HomeMenu;
    public GameObject OptionsMenu;

    public void Back()
    {
        HomeMenu.SetActive(true);
        OptionsMenu.SetActive(false);
    }

    public void Rate()
    {
    }
}
