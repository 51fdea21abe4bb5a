using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Has no behaviour at all.
/// </summary>
public class CarAlert: MonoBehaviour
{


    // Use this for initialization
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
     
    }
     
  }
