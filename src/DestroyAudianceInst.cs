using UnityEngine;

/// <summary>
/// Removes dropped-off passengers when they walk into this trigger.
/// </summary>
public class DestroyAudianceInst : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
    void OnTriggerEnter(Collider col)
    { // destroying agents after collision
        if (col.gameObject.tag.Equals("destroyMySelf"))
        {
            Destroy(col.gameObject);
        }
    }
}
