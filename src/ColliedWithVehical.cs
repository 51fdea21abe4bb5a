/*
 * Halts a path-following vehicle when the player enters its trigger, then resumes it four seconds
 * later at speed 5.
 */
using UnityEngine;
using SWS;

public class ColliedWithVehical : MonoBehaviour {

	private int mint;
	private int sec;
	private int timeFlg;
	public navMove Vehicles;
    private GameObject temObject;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Frame-based counter: 40 frames make one mint, and 4 mint (160 frames) trigger resume.
		if (timeFlg == 1) {
			sec++;
		}
		if (sec >= 40) {
			sec = 0;
			mint++;
		}
		if (mint >= 4) {
			mint = 0;
			sec = 0;
			timeFlg = 0;
			resume();
		}

	}

	void OnTriggerEnter(Collider other){
		print ("what is this ");
		if (other.transform.gameObject.tag == "Player") {
			Vehicles.Stop();
            Invoke("resume", 4f);
		}
	}

	void resume(){
		print ("moving");
		Vehicles.Resume ();
		Vehicles.ChangeSpeed (5);
	}
}
