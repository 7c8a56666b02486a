// Stand-in for the ad service's interstitial client, with no network: a loaded ad is ready at once, and
// showing it prints one line naming the ad unit and uses it up.
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds
{
    internal class InterstitialClient : IGoogleMobileAdsInterstitialClient
    {
        string adUnitId;
        bool loaded;

        public void CreateInterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = adUnitId != null;
        }

        public bool IsLoaded() => loaded;

        public void ShowInterstitial()
        {
            Debug.Log("Interstitial ad shown: " + adUnitId);
            loaded = false;
        }

        public void DestroyInterstitial()
        {
            adUnitId = null;
            loaded = false;
        }
    }
}
