// Stand-in for Unity's UnityEngine (Unity is not on this machine): immediate-mode GUI. Labels
// drawn in a frame are kept in Host.labels; a button is hit when the pointer went down inside it.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GUIStyleState
    {
        public Color textColor;
        public Texture2D background;
    }

    public class GUIStyle
    {
        public string name = string.Empty;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUISkin : Object
    {
        public GUIStyle label = new GUIStyle { name = "label" };
        public GUIStyle[] customStyles = new GUIStyle[0];
        public GUIStyle GetStyle(string styleName) { return styleName == "label" ? label : customStyles.First(s => s.name == styleName); }
    }

    /// <summary>Rects count y from the top of the screen; those inside a group are offsets from it.</summary>
    public static class GUI
    {
        internal static readonly Stack<Vector2> groups = new Stack<Vector2>();

        static Vector2 Offset { get { return groups.Count == 0 ? new Vector2(0, 0) : groups.Peek(); } }

        public static void Label(Rect position, string text, GUIStyle style) { Host.labels.Add(text); }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Vector2 pointer = new Vector2(Input.pointer.x, Screen.height - Input.pointer.y) - Offset;
            return Input.down && position.Contains(pointer);
        }

        public static void BeginGroup(Rect position, string text, GUIStyle style)
        {
            groups.Push(Offset + new Vector2(position.x, position.y));
        }

        public static void EndGroup() { groups.Pop(); }
    }
}
