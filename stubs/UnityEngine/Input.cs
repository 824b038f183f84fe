// Stand-in for Unity's UnityEngine (Unity is not on this machine): input, screen and time, set
// for each frame by the Host.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { None, Escape, UpArrow, DownArrow, RightArrow, LeftArrow }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>One pointer, which is the mouse and, while it is down or just lifted, the touch.</summary>
    public static class Input
    {
        internal static Vector3 pointer;
        internal static bool held, down;
        internal static Touch? touch;
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();

        public static bool multiTouchEnabled = true;
        public static Vector3 mousePosition { get { return pointer; } }
        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static int touchCount { get { return touch.HasValue ? 1 : 0; } }
        /// <summary>
        /// The index is ignored here, unlike Unity, which throws for an index not below touchCount.
        /// </summary>
        public static Touch GetTouch(int index) { return touch.Value; }
        public static bool GetKey(KeyCode key) { return keys.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

        /// <summary>By name: "up", "down", "right", "left".</summary>
        public static bool GetKeyDown(string name)
        {
            switch (name)
            {
                case "up": return GetKeyDown(KeyCode.UpArrow);
                case "down": return GetKeyDown(KeyCode.DownArrow);
                case "right": return GetKeyDown(KeyCode.RightArrow);
                case "left": return GetKeyDown(KeyCode.LeftArrow);
                // An unknown key name gives false here, unlike Unity, which throws.
                default: return false;
            }
        }
    }

    public static class Screen
    {
        internal static int screenWidth = 720, screenHeight = 1280;
        public static int width { get { return screenWidth; } }
        public static int height { get { return screenHeight; } }
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
    }
}
