// Stand-in for the Google Play Games plug-in (no Play Games service here): the social platform,
// working through the client that src's PlayGamesClientFactory picks.
using System;
using System.Collections.Generic;
using System.Linq;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    /// <summary>
    /// The stub's Android client never signs in and reports every progress as failed, while the
    /// plug-in's Android client signs in through the Play Games service.
    /// </summary>
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        readonly IPlayGamesClient client;

        PlayGamesPlatform(IPlayGamesClient client) { this.client = client; }

        /// <summary>Makes Play Games the active social platform.</summary>
        public static PlayGamesPlatform Activate()
        {
            PlayGamesPlatform platform = new PlayGamesPlatform(PlayGamesClientFactory.GetPlatformPlayGamesClient());
            Social.Active = platform;
            return platform;
        }

        public ILocalUser localUser { get { return this; } }
        public bool authenticated { get { return client.IsAuthenticated(); } }
        public void Authenticate(Action<bool> callback) { client.Authenticate(callback); }
        public void SignOut() { client.SignOut(); }
        public void ReportProgress(string achievementID, double progress, Action<bool> callback) { client.ReportProgress(achievementID, progress, callback); }
        public void ShowAchievementsUI() { client.ShowAchievementsUI(); }
    }
}

namespace GooglePlayGames.BasicApi
{
    public interface IPlayGamesClient
    {
        void Authenticate(Action<bool> callback);
        bool IsAuthenticated();
        void SignOut();
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ShowAchievementsUI();
    }

    /// <summary>The editor's client: signs in the player and keeps the progress per achievement.</summary>
    public class DummyClient : IPlayGamesClient
    {
        readonly Dictionary<string, double> progress = new Dictionary<string, double>();
        bool signedIn;

        public void Authenticate(Action<bool> callback)
        {
            signedIn = true;
            callback(true);
        }

        public bool IsAuthenticated() { return signedIn; }
        public void SignOut() { signedIn = false; }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (signedIn) this.progress[achievementID] = progress;
            callback(signedIn);
        }

        public void ShowAchievementsUI()
        {
            Debug.Log("Achievements: " + string.Join(", ", progress.Select(p => p.Key + " " + p.Value + "%")));
        }
    }
}

namespace GooglePlayGames.Android
{
    /// <summary>The device's client; there is no device here, so nothing signs in.</summary>
    public class AndroidClient : IPlayGamesClient
    {
        public void Authenticate(Action<bool> callback) { callback(false); }
        public bool IsAuthenticated() { return false; }
        public void SignOut() { }
        public void ReportProgress(string achievementID, double progress, Action<bool> callback) { callback(false); }
        public void ShowAchievementsUI() { }
    }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Invitation { }
    public class TurnBasedMatch { }
}
