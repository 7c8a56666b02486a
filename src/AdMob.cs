using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// Keeps an interstitial ad loaded and shows it when a model starts.
/// </summary>
public class AdMob : MonoBehaviour {

    public static AdMob Instance;

    public string interstitialAdUnitId;

    IGoogleMobileAdsInterstitialClient interstitial;

    void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        interstitial = new InterstitialClient();
        interstitial.CreateInterstitialAd(interstitialAdUnitId);
        interstitial.LoadAd(new AdRequest());
    }

    /// <summary>
    /// Shows the loaded ad, if any, then loads the next.
    /// </summary>
    public void ShowInterstitialOnStart()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.ShowInterstitial();
            interstitial.LoadAd(new AdRequest());
        }
    }
}
