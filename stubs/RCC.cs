// Stand-in for the car controller plug-in (RCCCarControllerV2, RCCMobileButtons), which is not here: it
// holds what the scripts read and set. There is no physics: the host sets speed.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public static RCCCarControllerV2 agent;
    public float speed;
    public AudioSource engineSound;
    public bool mobileController;
    public bool useAccelerometerForSteer;

    void Awake()
    {
        agent = this;
    }
}

public class RCCMobileButtons : MonoBehaviour
{
    public static RCCMobileButtons agent;
    public GameObject gasButton, brakeButton, leftButton, rightButton, handbrakeButton;

    void Awake()
    {
        agent = this;
    }
}
