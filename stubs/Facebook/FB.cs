// Stand-in for the Facebook SDK for Unity (no Facebook here): a signed-in stand-in user with a few
// friends. Feed and AppRequest answer as the service does, with ids from a counter.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using UnityEngine;

public static class FB
{
    const int FriendsOfUser = 5;
    static long lastId = 100000000000000;
    static List<string> friends = new List<string>();

    public static bool IsInitialized { get; private set; }
    public static bool IsLoggedIn { get; private set; }
    /// <summary>Set by a host: the player closes the friend selector without choosing anyone.</summary>
    public static bool closesSelector;

    public static void Init(Action onInitComplete, Action<bool> onHideUnity)
    {
        IsInitialized = true;
        onInitComplete();
    }

    public static void Login(string scope, Action<FBResult> callback)
    {
        IsLoggedIn = true;
        friends = Enumerable.Range(0, FriendsOfUser).Select(i => NextId()).ToList();
        callback(new FBResult(JsonConvert.SerializeObject(new { user_id = NextId(), granted = scope })));
    }

    public static void Logout() { IsLoggedIn = false; }

    /// <summary>Posts to the feed; the answer holds the new post's id.</summary>
    public static void Feed(string toId = "", string link = "", string linkName = "", string linkCaption = "",
        string linkDescription = "", string picture = "", string mediaSource = "", string actionName = "",
        string actionLink = "", string reference = "", Dictionary<string, string[]> properties = null,
        Action<FBResult> callback = null)
    {
        Debug.Log("FB feed: " + linkDescription);
        callback?.Invoke(new FBResult(JsonConvert.SerializeObject(new { id = NextId() + "_" + NextId() })));
    }

    /// <summary>Sends the request to the user's friends less excludeIds, at most maxRecipients.</summary>
    public static void AppRequest(string message, string[] to = null, List<object> filters = null,
        string[] excludeIds = null, int? maxRecipients = null, string data = "", string title = "",
        Action<FBResult> callback = null)
    {
        if (closesSelector) { callback?.Invoke(new FBResult("{}")); return; }
        List<string> recipients = friends.Except(excludeIds ?? new string[0]).Take(maxRecipients ?? int.MaxValue).ToList();
        callback?.Invoke(new FBResult(JsonConvert.SerializeObject(new { request = NextId(), to = recipients })));
    }

    static string NextId() { return (++lastId).ToString(); }
}

public class FBResult
{
    public FBResult(string text, string error = null) { Text = text; Error = error; }
    public string Error { get; private set; }
    public string Text { get; private set; }
    public Texture2D Texture { get { return null; } }
}
