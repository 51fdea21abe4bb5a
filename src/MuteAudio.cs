/*
 * Disables this object's AudioListener at startup when the saved "Mute" preference is 1, silencing
 * the scene.
 */
using UnityEngine;

public class MuteAudio : MonoBehaviour
{
    public AudioListener AudioMute;
    
    void Start()
    {
        AudioMute = GetComponent<AudioListener>();

        if (PlayerPrefs.GetInt("Mute") == 1)
        {
            AudioMute.enabled = false;
        }
    }
    void Update()
    {

    }
}
