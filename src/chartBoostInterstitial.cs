/*
 * In Awake, shows the game-loop-end interstitial if one is cached and flags ChartBoostCall to show
 * the main menu ad next. When DoGamePlayCount is set, it also increments and saves the
 * games-played count.
 */
using UnityEngine;

public class chartBoostInterstitial : MonoBehaviour
{
    public bool DoGamePlayCount;

    private void Awake()
    {
        if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.GameLoopEnd))
        {
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.GameLoopEnd);
            AppController.chartBoostMainMenu = true;
        }
        if (DoGamePlayCount)
        {
            AppController.gamePlayed++;
            PlayerPrefs.SetInt("GamePlayed", AppController.gamePlayed);
            PlayerPrefs.Save();
        }
    }
}
