// Stand-in for Unity's UnityEngine (Unity is not on this machine): the application, scene loads,
// saved preferences, the log and the inspector attribute.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Application
    {
        internal static int pendingLevel = -1;
        internal static bool quitCalled;
        internal static string openedURL;

        /// <summary>True: this is the editor's play mode.</summary>
        public static bool isEditor { get { return true; } }
        public static int loadedLevel { get; internal set; }

        /// <summary>At the end of the frame every object not kept by DontDestroyOnLoad is
        /// destroyed; the host builds the next scene.</summary>
        public static void LoadLevel(int index) { loadedLevel = pendingLevel = index; }
        public static void Quit() { quitCalled = true; }
        public static void OpenURL(string url) { openedURL = url; }
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void Save() { }
    }

    /// <summary>Writes to the console and keeps the lines in Host.log.</summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            string line = message == null ? "Null" : message.ToString();
            Host.log.Add(line);
            Console.WriteLine(line);
        }

        public static void LogException(Exception exception)
        {
            Host.errors.Add(exception);
            Log(exception.GetType().Name + ": " + exception.Message + "\n" + exception.StackTrace);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }
}
