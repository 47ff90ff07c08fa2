// Stand-in for the Unity engine (UnityEngine): the immediate-mode GUI. Nothing is drawn; a tap the host
// passes is taken by the first button that holds it, and what each pass drew is kept for the host.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyle
    {
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);

        internal static Vector2? tap;
        internal static readonly List<string> drawn = new List<string>();

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            if (text != string.Empty)
                drawn.Add(text);
            if (tap == null || !position.Contains(tap.Value))
                return false;
            tap = null;
            return true;
        }

        public static void Label(Rect position, Texture image)
        {
        }

        // Windows are named by the function that fills them; their rects here all start at the screen's corner.
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
        {
            drawn.Add(func.Method.Name);
            func(id);
            return clientRect;
        }

        // Taps go to buttons in the order they are drawn, so the front window changes nothing here.
        public static void BringWindowToFront(int windowID)
        {
        }
    }
}
