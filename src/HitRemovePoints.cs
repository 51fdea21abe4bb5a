/*
 * Tracks a cash score on the UI text. The A key adds 120, hitting an object whose name contains
 * "Object" subtracts 10, and S stores the total under "CashInGame" in PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
public class HitRemovePoints : MonoBehaviour
{

    public Text cashShow;
    public int cash = 100;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.A))
        {
            cash = cash + 120;
            cashShow.text = "" + cash;
        }
        if (Input.GetKeyDown(KeyCode.S))
        {
            SaveCash();
        }
    }
    void OnCollisionEnter(Collision collision)
    {

        if (collision.gameObject.name.Contains("Object"))
        {
            // There is no lower limit, so cash can go negative.
            cash = cash - 10;
            cashShow.text = "" + cash;
            Debug.Log("hit some thing remove points");


        }
    }

    //SAVE THE CASH VIA PLAYER PREFS
    public void SaveCash()
    {
        PlayerPrefs.SetInt("CashInGame", cash);
    }
}
