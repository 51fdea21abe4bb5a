using UnityEngine;

/// <summary>
/// Tells AudianceColliedBus when the player's bus touches this passenger.
/// </summary>
public class IsBusCollied : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col) {
        if (col.gameObject.tag.Equals("Player")) {
			AudianceColliedBus.agent.YesAudianceCollied(gameObject);


	    	}
	}
}
