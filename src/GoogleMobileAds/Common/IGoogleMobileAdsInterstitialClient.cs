namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Platform interstitial backend. Loading is asynchronous, so check IsLoaded before
    /// ShowInterstitial.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Creates an interstitial ad.
        void CreateInterstitialAd(string adUnitId);

        // Loads an ad asynchronously.
        void LoadAd(AdRequest request);

        // Returns true if an ad is loaded.
        bool IsLoaded();

        // Shows an interstitial ad if one is loaded.
        void ShowInterstitial();

        // Destroys the interstitial ad.
        void DestroyInterstitial();
    }
}
