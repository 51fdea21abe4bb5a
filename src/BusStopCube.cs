/*
 * Trigger on a bus stop that starts boarding once the bus stands still inside it, then passes the
 * choice of the next stop to BusCollision.
 */
using UnityEngine;

public class BusStopCube : MonoBehaviour
{
    public int passengerMoveTo;
    public static string moveToDestroy;
    void Start()
    {
        passengerMoveTo = 0;
    }
    void Update()
    {

    }

    void OnTriggerStay(Collider col)
    {// check the colllision b/w player and caubes player is at bus stop
        // A speed strictly between -1 and 1 counts as stopped.
        if (RCCCarControllerV2.agent.speed > -1 && RCCCarControllerV2.agent.speed < 1)
        {
            BusCollision.busCollisionAgent.startTimeToAllPsngrFg = 1;

            if (col.tag.Equals("Player"))
            {
                moveToDestroy = this.gameObject.tag;
                BusCollision.busCollisionAgent.randomStops();

            }

        }




    }
}
