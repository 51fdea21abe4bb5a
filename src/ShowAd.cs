/*
 * Shows one interstitial when the object starts; AdmobAd takes priority over UnityAd, and a Unity
 * ad is shown only if it reports ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public class ShowAd : MonoBehaviour {

    public bool AdmobAd;
    public bool UnityAd;
    
	void Start () {
        
        if (AdmobAd)
            ShowAdmobAd();
        else if (UnityAd)
            ShowUnityAd();
	}

    public void ShowAdmobAd()
    {

        UM_AdManager.ShowInterstitialAd();
    }

    public void ShowUnityAd()
    {

        if (Advertisement.IsReady())
            Advertisement.Show();
    }

}
