/*
 * On Start, moves the bus to a random entry among indices 0–9 of positionsOfBusArray, copying its
 * position and rotation.
 */
using UnityEngine;

public class positionOfBus : MonoBehaviour
{


    public Transform[] positionsOfBusArray;
    void Start()
    {
        int i = Random.Range(0, 10);
        transform.position = positionsOfBusArray[i].transform.position;
        transform.rotation = positionsOfBusArray[i].rotation;
    }

    void Update()
    {

    }
}
