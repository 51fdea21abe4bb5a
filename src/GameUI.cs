using UnityEngine;

/// <summary>
/// Holds the twenty bus stop icons, one a stop, for BusCollision to switch on and off.
/// </summary>
public class GameUI : MonoBehaviour
{
    public GameObject[] busStopIcons;
    public static GameObject[] instBusStopIcons;

    // Set in Awake so BusCollision can read the icons in its Start.
    void Awake()
    {
        instBusStopIcons = busStopIcons;
    }
}
