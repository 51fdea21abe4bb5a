using UnityEngine;

using SWS;
public class RotatingPetrolBox : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Turns half a circle per second, independent of frame rate.
        this.transform.Rotate(0, 180 * Time.deltaTime, 0);
    }
}
