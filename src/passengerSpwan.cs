/*
 * Holds an inspector-assigned array of audience transforms; its Start and Update do nothing.
 */
using UnityEngine;

public class passengerSpwan : MonoBehaviour
{

    public Transform[] audiance;

    void Start()
    {

    }

    void Update()
    {

    }
}
