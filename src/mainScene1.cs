/*
 * Main-menu buttons: StartBtn loads build index 1, and Setting and back slide the options panel in
 * and out with iTween.
 */
using UnityEngine;

public class mainScene1 : MonoBehaviour {
    public AudioSource audioSource;
    public AudioClip buttonClickSound;
    Vector3 actualPosition;
    Vector3 targetPosition;
    public GameObject optionScene;
	
	void Start () {
        audioSource = GetComponent<AudioSource>();
        // Remembers the panel's starting position so back can return it exactly there.
        actualPosition = new Vector3(optionScene.gameObject.transform.position.x, optionScene.gameObject.transform.position.y, optionScene.gameObject.transform.position.z);
	}
	void Update () {
	
	}
    public void StartBtn()
    {
        Application.LoadLevel(1);
    }

    public void AboutUs()
    {
        


    }

    public void Setting()
    {
           

            // The target keeps x, halves y and subtracts 192, and sets z to 0; for example, y 600
            // gives 108.
            targetPosition = new Vector3(optionScene.gameObject.transform.position.x, ((optionScene.gameObject.transform.position.y) / 2)-192,(0));
            iTween.MoveTo(optionScene.gameObject, iTween.Hash("position", (targetPosition), "time", 1,"easetype",iTween.EaseType.easeOutBack));


        }

       public void back()
    {
        
        iTween.MoveTo(optionScene.gameObject, iTween.Hash("position", (actualPosition), "time", 1, "easetype", iTween.EaseType.easeOutBack));
    }
    
}
