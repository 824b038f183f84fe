using UnityEngine;

namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Platform banner backend. LoadAd, Show, Hide and Destroy act on the view made by
    /// CreateBannerView.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        // Creates an banner ad view with the given ad unit id, ad size and banner position.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        // Loads an ad on the banner ad view.
        void LoadAd(AdRequest request);

        // Shows the ad on the screen.
        void ShowBannerView();

        // Hides the ad from the screen.
        void HideBannerView();

        // Destroys the banner ad view.
        void DestroyBannerView();
    }
}
