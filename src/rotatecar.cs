/*
 * Spins this object about Y from a swipe. On release, the horizontal distance from press to
 * release becomes the speed in degrees per second, and that speed then moves one unit toward zero
 * each frame. For example, pressing at x 200 and releasing at 150 gives 50, which decays to 0 over
 * 50 frames.
 */
using UnityEngine;

public class rotatecar : MonoBehaviour
{
    public Vector3 currentPoint;
    float pressPointX;
    float releasePointX;

    float rotationValue;
    void Start()
    {

    }

    void Update()
    {
        transform.Rotate(0, rotationValue * Time.deltaTime, 0);
        if (Input.GetMouseButtonDown(0))
        {

            pressPointX = Input.mousePosition.x;


        }
        if (Input.GetMouseButtonUp(0))
        {

            releasePointX = Input.mousePosition.x;

            rotationValue = (pressPointX - releasePointX);

        }

        if (rotationValue > 0)
        {
            rotationValue -= 1;

        }
        if (rotationValue < 0)
        {
            rotationValue += 1;

        }
        if (rotationValue == 0)
        {
            rotationValue = 0;
        }



    }
}
