using UnityEngine;
using SWS;
using UnityEngine.UI;
/// <summary>
/// Keeps one random stop's ParkingSlot child active and all others off.
/// </summary>
public class BusStopController : MonoBehaviour 
{
    public GameObject[] mBusStops;
    public int RandomStop;

	// Use this for initialization
	void Start () 
    {
        // Only objects tagged BusStop when the scene starts are tracked; each must have a child
        // named ParkingSlot.
        mBusStops = GameObject.FindGameObjectsWithTag("BusStop");
        DisableAllBusParkingSlots();
	}
	//Disables all the game Object with tag Parking Slot and create a new random bus stop
    public void CreateRandomStop()
    {
        DisableAllBusParkingSlots();

        // Int Random.Range excludes the top value, so the index is always inside the array; an
        // empty array would fail here.
        RandomStop = Random.Range(0, mBusStops.Length);
        mBusStops[RandomStop].transform.FindChild("ParkingSlot").gameObject.SetActive(true);
    }

    //Disables all the game Object with tag Parking Slot
    public void DisableAllBusParkingSlots()
    {
        for (int i = 0; i < mBusStops.Length; i++)
        {
          mBusStops[i].transform.FindChild("ParkingSlot").gameObject.SetActive(false);
        }
    }
}
