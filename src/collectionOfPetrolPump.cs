/*
 * Holds the scene's petrol-pump transforms and publishes itself as the static agent on Start.
 */
using UnityEngine;

public class collectionOfPetrolPump : MonoBehaviour
{

    public Transform[] petrolPumps;
    public static collectionOfPetrolPump agent;
    void Start()
    {
        agent = this;
    }

    void Update()
    {

    }
}
