/*
 * Picks the Play Games client to use for the running platform.
 */
namespace GooglePlayGames
{
    internal class PlayGamesClientFactory
    {
        internal static GooglePlayGames.BasicApi.IPlayGamesClient GetPlatformPlayGamesClient()
        {
            // The editor gets a dummy client, and every other platform gets the Android client.
            if (UnityEngine.Application.isEditor)
            {
                return (new GooglePlayGames.BasicApi.DummyClient());
            }
            else
            {
                return (new GooglePlayGames.Android.AndroidClient());
            }
        }
    }
}
