// Stand-ins for the two ad SDKs (UM_AdManager and UnityEngine.Advertisements), which are not here: no ad
// service is reached; each call prints what was asked. An interstitial shows once after it was loaded.
using System;

public static class UM_AdManager
{
    static bool interstitialLoaded;

    public static void Init() => Console.WriteLine("Ads: init");

    public static void LoadInterstitialAd()
    {
        interstitialLoaded = true;
        Console.WriteLine("Ads: interstitial loaded");
    }

    public static void ShowInterstitialAd()
    {
        Console.WriteLine(interstitialLoaded ? "Ads: interstitial shown" : "Ads: no interstitial loaded");
        interstitialLoaded = false;
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady() => true;
        public static void Show() => Console.WriteLine("Ads: Unity ad shown");
    }
}
