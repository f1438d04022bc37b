// Stand-in for Unity's engine services (UnityEngine): time, input, camera, screen, resources, saved prefs,
// the device, the log, and immediate-mode GUI; only the members the game's scripts call. What a person would
// see or hear is printed, one line a happening.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using StandIn;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale { get; set; } = 1;
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode { Space = 32 }

    public static class Input
    {
        static bool down, up, held, space;
        public static Vector3 mousePosition { get; private set; }

        /// <summary>The host's input for the next frame.</summary>
        internal static void Set(Vector3 pointer, bool buttonDown, bool buttonUp, bool buttonHeld, bool spaceDown)
        {
            mousePosition = pointer; down = buttonDown; up = buttonUp; held = buttonHeld; space = spaceDown;
        }

        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;
        public static bool GetMouseButton(int button) => button == 0 && held;
        public static bool GetKeyDown(KeyCode key) => key == KeyCode.Space && space;
    }

    /// <summary>Pointer positions are world units, so the camera maps a point to itself.</summary>
    public class Camera
    {
        public static Camera main { get; } = new Camera();
        public Vector3 ScreenToWorldPoint(Vector3 position) => position;
    }

    public static class Screen
    {
        public static int width => 1920;
        public static int height => 1080;
    }

    /// <summary>The art is gone: every asset is a blank named by its path; an atlas holds as many blank sprites as
    /// src/Resources/Atlases.txt says.</summary>
    public static class Resources
    {
        static Dictionary<string, int> atlases;

        public static T Load<T>(string path) where T : Object, new() => new T { name = path };

        public static T[] LoadAll<T>(string path) where T : Object, new()
        {
            atlases ??= File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", "Atlases.txt"))
                .Where(l => l.Trim().Length > 0)
                .ToDictionary(l => l.Substring(0, l.LastIndexOf(' ')), l => int.Parse(l.Substring(l.LastIndexOf(' ') + 1)));
            atlases.TryGetValue(path, out int count);
            return Enumerable.Range(0, count).Select(i => new T { name = path + "_" + i }).ToArray();
        }
    }

    /// <summary>Saved ints, in a plain file of KEY=VALUE lines, written at every change.</summary>
    public static class PlayerPrefs
    {
        static string file;
        static readonly OrderedDictionary<string, int> values = new OrderedDictionary<string, int>();

        internal static IEnumerable<KeyValuePair<string, int>> All => values;

        internal static void Open(string path)
        {
            file = path;
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (var line in File.ReadAllLines(path))
            {
                int eq = line.IndexOf('=');
                if (eq > 0) values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
            }
        }

        static void Save() => File.WriteAllLines(file, values.Select(v => v.Key + "=" + v.Value));

        public static int GetInt(string key) => values.TryGetValue(key, out int v) ? v : 0;
        public static void SetInt(string key, int value) { values[key] = value; Save(); }
        public static void DeleteKey(string key) { values.Remove(key); Save(); }
        public static void DeleteAll() { values.Clear(); Save(); }
    }

    public static class Handheld
    {
        public static void Vibrate() => Engine.Print("vibrate");
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Print("log " + message);
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.Print("quit");
            Engine.Quitted = true;
        }
    }

    public class GUIStyleState
    {
        public Color textColor;
        public Texture2D background;
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
        public int fontSize;
        public bool richText;
        public bool wordWrap;
    }

    /// <summary>Immediate-mode GUI: what is drawn is kept as text for the host; a button is true in the frame the
    /// host clicks its label, rich-text tags left out.</summary>
    public static class GUI
    {
        public delegate void WindowFunction(int id);

        public static string Plain(string text) => Regex.Replace(text ?? "", "<[^>]*>", "");

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
        {
            Engine.drawing.Add(Plain(text));
            func(id);
            return clientRect;
        }

        public static void Label(Rect position, string text, GUIStyle style) => Engine.drawing.Add(Plain(text));

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            Engine.drawing.Add("[" + Plain(text) + "]");
            return Engine.GuiClick != null && Engine.GuiClick == Plain(text);
        }
    }
}
