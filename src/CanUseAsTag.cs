using UnityEngine;
/// <summary>
/// Holds only a number for the inspector; no behaviour.
/// </summary>
public class CanUseAsTag : MonoBehaviour
{
    public int audianceNumber;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
