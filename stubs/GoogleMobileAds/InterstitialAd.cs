// A plain stand-in for the Google Mobile Ads plugin, not the plugin: no ad service can be reached
// here, so an interstitial never loads and its load reports the failure.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class InterstitialAd
    {
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public InterstitialAd(string adUnitId) { }

        public void LoadAd(AdRequest request)
        {
            if (OnAdFailedToLoad != null) OnAdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = "no ad service" });
        }

        public bool IsLoaded() { return false; }

        public void Show() { }
    }
}
