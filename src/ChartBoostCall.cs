/*
 * Keeps Chartboost interstitials cached for the main menu and game-loop-end locations. It shows
 * the main menu one when AppController.chartBoostMainMenu is set, and chartBoostInterstitial sets
 * that flag after a game-loop-end ad.
 */
using ChartboostSDK;
using UnityEngine;

public class ChartBoostCall : MonoBehaviour
{
    private void Awake()
    {
        if (!Chartboost.hasInterstitial(CBLocation.MainMenu))
        {
            Chartboost.cacheInterstitial(CBLocation.MainMenu);
        }
        if (!Chartboost.hasInterstitial(CBLocation.GameLoopEnd))
        {
            Chartboost.cacheInterstitial(CBLocation.GameLoopEnd);
        }
    }

    private void ShowChartBoostMainMenu()
    {
        if (Chartboost.hasInterstitial(CBLocation.MainMenu))
        {
            Chartboost.showInterstitial(CBLocation.MainMenu);
        }
    }

    private void Start()
    {
        if (AppController.chartBoostMainMenu)
        {
            if (Chartboost.hasInterstitial(CBLocation.MainMenu))
            {
                Chartboost.showInterstitial(CBLocation.MainMenu);
            }
            else
            {
                // When no Chartboost ad is cached, this falls back to the interstitial on the
                // object named AdMob, so that object must exist in the scene.
                GameObject.Find("AdMob").GetComponent<GoogleMobileAdsDemoScript>().ShowInterstitial();
            }
            // The flag is cleared on both paths, so one flag shows at most one ad.
            AppController.chartBoostMainMenu = false;
        }
        // Caches again so the next visit has an ad ready.
        if (!Chartboost.hasInterstitial(CBLocation.MainMenu))
        {
            Chartboost.cacheInterstitial(CBLocation.MainMenu);
        }
    }

    private void Update()
    {
    }
}
