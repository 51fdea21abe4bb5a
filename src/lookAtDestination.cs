/*
 * Turns this object every frame so its forward axis points at the destination transform.
 */
using UnityEngine;

public class lookAtDestination : MonoBehaviour {
    public Transform destination;
    public static lookAtDestination agent;

    void Start()
    {

    }
    void Update()
    {
        transform.LookAt(destination);
    }

}
