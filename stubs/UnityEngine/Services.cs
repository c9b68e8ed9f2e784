// Stand-in for Unity's engine services (UnityEngine, UnityEngine.SceneManagement): time, input, saved
// preferences (kept in memory), resources and scenes (what the host registered), the log, quality
// settings, and the immediate-mode GUI as text: what is drawn is recorded and printed by Host.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime, time, timeScale = 1;
    }

    public static class Input
    {
        internal static bool down;
        /// <summary>
        /// Only button 0 is ever reported as pressed here. Other buttons always give false, while
        /// Unity reports each one.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) { int v; return values.TryGetValue(key, out v) ? v : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
    }

    public static class Resources
    {
        public static Object Load(string path) { return Host.Asset(path); }
    }

    public static class Debug
    {
        /// <summary>
        /// A null message throws here because ToString is called on it. Unity's Debug.Log prints
        /// "Null" instead.
        /// </summary>
        public static void Log(object message) { Host.Print(message.ToString()); }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size is fixed at 1280 by 720 in this stub, whereas Unity reports the real
        /// window size.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public enum AnisotropicFiltering { Disable, Enable }

    public static class QualitySettings
    {
        public static int pixelLightCount;
        public static AnisotropicFiltering anisotropicFiltering;
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    public class GUISkin : Object
    {
        readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
        public GUIStyle GetStyle(string styleName)
        {
            GUIStyle s;
            if (!styles.TryGetValue(styleName, out s)) styles[styleName] = s = new GUIStyle();
            return s;
        }
    }

    public static class GUI
    {
        static readonly GUISkin defaultSkin = new GUISkin();
        static GUISkin current;
        public static GUISkin skin { get { return current ? current : defaultSkin; } set { current = value; } }
        public static int depth;
        public static Color color = Color.white;

        public static void Label(Rect position, string text) { Host.Draw(text); }
        public static void Label(Rect position, string text, GUIStyle style) { Host.Draw(text); }
        public static void Label(Rect position, string text, string style) { Host.Draw(text); }
        public static void DrawTexture(Rect position, Texture image) { Host.Draw("[" + image + "]"); }
        public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords, bool alphaBlend) { Host.Draw("[" + image + "]"); }
    }

    public static class GUIUtility
    {
        // text output has no orientation: the rotation is not drawn
        public static void RotateAroundPivot(float angle, Vector2 pivot) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Host.LoadScene(sceneName); }
    }
}

namespace UnityEngine.UI
{
    // the text of an active Text counts as drawn
    public class Text : MonoBehaviour { public string text = ""; }
    public class Image : MonoBehaviour { public Sprite sprite; }
    public class Outline : MonoBehaviour { }
}
