using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;

/// <summary>
/// Loads an AdMob interstitial when the level starts and shows it once loaded; shows a Unity Ads
/// video when one is ready. With no ad, play goes on.
/// </summary>
public class AdsManager : MonoBehaviour
{
    public static AdsManager Instance;
    public string Interstitial_id;
    InterstitialAd interstitial;

    // Use this for initialization
    void Start()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        interstitial = new InterstitialAd(Interstitial_id);
        interstitial.OnAdFailedToLoad += Interstitial_failed;
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    void Interstitial_failed(object sender, AdFailedToLoadEventArgs args)
    {
        print("interstitial failed: " + args.Message);
    }

    public void Show_AdmobInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }

    public void Show_Unity_Skippable()
    {
        if (Advertisement.IsReady("video"))
        {
            Advertisement.Show("video");
        }
    }
}
