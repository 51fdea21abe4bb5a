using UnityEngine;

/// <summary>
/// Settings-menu sound and store-link buttons.
/// </summary>
public class OpenUrl : MonoBehaviour
{
    public int MuteOption;
    void Start()
    {
        MuteOption = PlayerPrefs.GetInt("Mute");
    }
    void Update()
    {

    }
    /// <summary>
    /// Mute stores 1 and UnMute stores 0; MuteAudio disables audio when the value is 1.
    /// </summary>
    public void Mute()
    {
        PlayerPrefs.SetInt("Mute", 1);

    }
    public void UnMute()
    {

        PlayerPrefs.SetInt("Mute", 0);

    }
    public void Rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=");
    }
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=");
    }
}
