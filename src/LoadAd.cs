using UnityEngine;
using UnityEngine.UI;
public class LoadAd : MonoBehaviour
{
    public bool AdmobAd;


    // Use this for initialization
    void Start()
    {
        // Ads are set up and an interstitial preloaded only when the AdmobAd box is ticked.
        if (AdmobAd)
        {
            UM_AdManager.Init();
            UM_AdManager.LoadInterstitialAd();

        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
