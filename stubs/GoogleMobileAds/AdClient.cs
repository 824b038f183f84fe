// Stand-in for the platform ad client of the Google Mobile Ads SDK (no ad service here): an ad
// with an ad unit id loads at once, one without fails to load; a loaded interstitial shows once.
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Common
{
    internal class AdClient : IGoogleMobileAdsBannerClient, IGoogleMobileAdsInterstitialClient
    {
        readonly AdEvents ad;
        string adUnitId;
        bool loaded;

        internal AdClient(AdEvents ad) { this.ad = ad; }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) { this.adUnitId = adUnitId; }
        public void CreateInterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request)
        {
            loaded = !string.IsNullOrEmpty(adUnitId);
            if (loaded) ad.Loaded();
            else ad.FailedToLoad("No ad unit id");
        }

        public bool IsLoaded() { return loaded; }

        public void ShowInterstitial()
        {
            if (!loaded) return;
            loaded = false;
            Debug.Log("Interstitial shown: " + adUnitId);
            ad.OpenedAndClosed();
        }

        public void ShowBannerView() { }
        public void HideBannerView() { }
        public void DestroyBannerView() { loaded = false; }
        public void DestroyInterstitial() { loaded = false; }
    }
}
