/*
 * Loads one bottom smart banner and one interstitial ad through the Google Mobile Ads API, using
 * the ad unit ids set on this component. Both ads are requested once, in the first Awake, and the
 * object is kept across scene loads. ShowInterstitial shows the interstitial if it has loaded. A
 * new interstitial is requested whenever one closes, and also when a show is asked for before one
 * is ready. The banner and interstitial event handlers only print the event, apart from the reload
 * on close.
 */
using System;

using UnityEngine;

using GoogleMobileAds;
using GoogleMobileAds.Api;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	private BannerView bannerView;
	private InterstitialAd interstitial;


/// <summary>
/// Ad unit ids for the banner and the interstitial. They are read only by the requests made in
/// Awake, so they must be set before the object wakes, for example in the Inspector; later changes
/// have no effect.
/// </summary>
public string _adUnitIdBaner;
public string _adUnitIdInterstitial;
/// <summary>
/// Only ever set to true in this class, so it stays set for the rest of the run once the first
/// instance has woken.
/// </summary>
public static bool AdsBegin = false;


    void Awake()
    {
      // The ads are created only in Awake, so this object must survive scene loads for them to
      // keep working. AdsBegin keeps it the only one when its scene is loaded again.
      if (AdsBegin) {
        Destroy(this.gameObject);
        return;
      }
      AdsBegin = true;
      DontDestroyOnLoad(this.gameObject);
      this.RequestBanner();
      this.RequestInterstitial();
    }

    private void RequestBanner()
    {
        // Create a smart banner at the bottom of the screen.
        string adUnitId = _adUnitIdBaner;
                   // SmartBanner sizes the banner to the screen width, and it is anchored to the
                   // bottom edge.
                   bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);
			// Register for ad events. 
		
          bannerView.AdLoaded += HandleAdLoaded;
          // Handlers are attached before LoadAd, so the loaded or failed event for this request
          // reaches them.
          bannerView.AdFailedToLoad += HandleAdFailedToLoad;
          bannerView.AdOpened += HandleAdOpened;
          bannerView.AdClosing += HandleAdClosing;
          bannerView.AdClosed += HandleAdClosed;
          bannerView.AdLeftApplication += HandleAdLeftApplication;
    

        // Load a banner ad.
        bannerView.LoadAd(createAdRequest());
    }

    private void RequestInterstitial()
    {
        // Initialize an InterstitialAd.
        string adUnitId = _adUnitIdInterstitial;
        		interstitial = new InterstitialAd(adUnitId);
			// Register for ad events.
    interstitial.AdLoaded += HandleInterstitialLoaded;
    interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
    interstitial.AdOpened += HandleInterstitialOpened;
    interstitial.AdClosing += HandleInterstitialClosing;
    interstitial.AdClosed += HandleInterstitialClosed;
    interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
        // Load an interstitial ad.
        interstitial.LoadAd(createAdRequest());
    }

    // Returns an ad request without custom targeting.
    private AdRequest createAdRequest()
    {
        return new AdRequest.Builder().
			
			Build();
    }

    public void ShowInterstitial()
    {
        // When nothing has loaded yet, the call shows nothing and starts a new load instead, so a
        // later call can succeed.
        if (interstitial.IsLoaded()) {
            interstitial.Show();
        }
        else
        {
            print("Interstitial is not ready yet.");
			interstitial.LoadAd(createAdRequest());
           
        }
    }




#region BANNER ADS CALLBACKS

    public void HandleAdLoaded(object sender, EventArgs args)
    {
        print("HandleAdLoaded event received.");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        // args.Message holds the failure reason reported by the SDK.
        print("HandleFailedToReceiveAd event received with message: " + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        print("HandleAdOpened event received");
    }

    void HandleAdClosing(object sender, EventArgs args)
    {
        print("HandleAdClosing event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        print("HandleAdLeftApplication event received");
    }

#endregion

#region INTERSTITIAL AD CALLBACKS

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        print("HandleInterstitialLoaded event received.");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        print("HandleInterstitialOpened event received");
    }

    void HandleInterstitialClosing(object sender, EventArgs args)
    {
        print("HandleInterstitialClosing event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        print("HandleInterstitialClosed event received");
      // Starts loading the next interstitial as soon as one closes, so the next ShowInterstitial
      // can find one ready.
      interstitial.LoadAd(createAdRequest());
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        print("HandleInterstitialLeftApplication event received");
    }
#endregion
}
