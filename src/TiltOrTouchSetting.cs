/*
 * Keeps the tilt-steering choice in the "tilt" PlayerPrefs key and applies it to a car controller.
 * In gameplay (mainmenu false), Start fetches the RCCCarControllerV2 on this object, and tiltOnOff
 * switches accelerometer steering to match the saved value. On the main menu no controller is
 * fetched, so only the toggle and its icon take effect.
 */
using UnityEngine;
using UnityEngine.UI;



public class TiltOrTouchSetting : MonoBehaviour
{

    public bool tilt;

    public RawImage maintexture;

    public Texture tiltTexture;
    public Texture tilttOff;
    public bool mainmenu;

    public RCCCarControllerV2 Controller;
    void Start()
    {
        if (!mainmenu)
            Controller = GetComponent<RCCCarControllerV2>();
        tilt = PlayerPrefs.GetInt("tilt") == 1;
       
        tiltOnOff();
       
    }

    void Update()
    {
        
    }

    public void UiTItlt()
    {
        tilt = !tilt;
        if (tilt)

        {
            PlayerPrefs.SetInt("tilt", 1);


            maintexture.texture = tiltTexture;
        }
        if (!tilt)


        {
            PlayerPrefs.SetInt("tilt", 0);

            maintexture.texture = tilttOff;
        }


    }

    public void tiltOnOff()
    {
        if (PlayerPrefs.GetInt("tilt") == 1 && Controller != null)

        {
            Controller.mobileController = true;
            Controller.useAccelerometerForSteer = true;
        }
        if (PlayerPrefs.GetInt("tilt") == 0 && Controller != null)

        {
            Controller.mobileController = true;
            Controller.useAccelerometerForSteer = false;

        }
    }



}
