// Stand-in for the Unity engine, which is the host and is not rebuilt here: only the UnityEngine
// members that the game's scripts call. Nothing is drawn; each GUI call prints a line of text.
using System;
using System.Globalization;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        // The AudioSource of the object the script sits on.
        public AudioSource audio { get; internal set; }
    }

    public class AudioSource
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height)
        {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }
        public float xMin { get { return x; } }
        public float yMax { get { return y + height; } }
    }

    public enum TextAnchor { MiddleCenter }

    public class GUIStyle
    {
        public string name;
        public int fontSize;
        public TextAnchor alignment;
    }

    public class GUISkin
    {
        public string name;
        public GUIStyle button = new GUIStyle();
        public GUIStyle label = new GUIStyle();
        public GUIStyle box = new GUIStyle();
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);
        public static GUISkin skin;
        // The click being handled this frame, in screen pixels; the first button under it takes it.
        internal static float[] click;
        // Inside GUI.Window, rects are relative to the window.
        static float offsetX, offsetY;

        public static bool Button(Rect position, string text)
        {
            if (position.width == 0 || position.height == 0) return false;
            Draw("Button", position, skin.button, text);
            float x = position.x + offsetX, y = position.y + offsetY;
            if (click == null || click[0] < x || click[0] >= x + position.width || click[1] < y || click[1] >= y + position.height) return false;
            click = null;
            return true;
        }

        public static void Label(Rect position, string text) { Draw("Label", position, skin.label, text); }

        public static void Box(Rect position, string text) { Draw("Box", position, skin.box, text); }

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            Draw("Window", clientRect, null, text);
            offsetX = clientRect.x; offsetY = clientRect.y;
            func(id);
            offsetX = offsetY = 0;
            return clientRect;
        }

        static void Draw(string kind, Rect r, GUIStyle style, string text)
        {
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} x={1} y={2} w={3} h={4} skin={5} font={6} \"{7}\"",
                kind, r.x + offsetX, r.y + offsetY, r.width, r.height, skin.name, style == null ? "-" : style.fontSize.ToString(), text.Replace("\n", "\\n")));
        }
    }

    public static class Screen
    {
        public static int width { get; internal set; }
        public static int height { get; internal set; }
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }
        public static string persistentDataPath { get; internal set; }
        // The scene to load once the current frame is over, and whether the game asked to quit.
        internal static string pendingLevel;
        internal static bool quit;

        public static void LoadLevel(string name)
        {
            if (Player.scenes.ContainsKey(name)) pendingLevel = name;
            else Console.WriteLine("LoadLevel: no scene named \"" + name + "\"");
        }

        // Loads after the frame, as LoadLevel does.
        public static void LoadLevelAsync(string name) { LoadLevel(name); }

        public static void Quit() { quit = true; }
    }
}
