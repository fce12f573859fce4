// Stand-ins for the ad services (Chartboost's ChartboostSDK, the AdMob and Unity Ads helpers): no ad
// is shown; each call prints one line of what was asked.
using UnityEngine;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();

        public override string ToString() { return "Default"; }
    }

    public static class Chartboost
    {
        public static void cacheInterstitial(CBLocation location) { Debug.Log("Chartboost: cache interstitial at " + location); }

        public static void showInterstitial(CBLocation location) { Debug.Log("Chartboost: show interstitial at " + location); }
    }
}

public static class AdmobAddsCalling
{
    public static void showInterstitail() { Debug.Log("AdMob: show interstitial"); }
}

public static class UnityAdsHelper
{
    public static void ShowAd() { Debug.Log("Unity Ads: show ad"); }
}
