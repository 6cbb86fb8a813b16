// Stand-ins for Unity's runtime services: Time, Input (set by the host), PlayerPrefs (loaded and
// saved by the host), SceneManager, Debug, Application, Screen, SystemInfo and RenderSettings.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime;
        public static float time;
        public static float timeScale = 1f;
        internal static void Reset() { deltaTime = 0f; time = 0f; timeScale = 1f; }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static Vector3 acceleration;
        public static Vector3 mousePosition;
        public static readonly List<Touch> touches = new List<Touch>();
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static bool mouseHeld, mouseDown, mouseUp;

        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
        /// <summary>
        /// An axis the host has not set reads 0 here, where Unity throws an ArgumentException for
        /// an axis that is not set up.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0f;
        /// <summary>
        /// Only button 0 is simulated and other buttons always read false, where in Unity the right
        /// and middle buttons also report.
        /// </summary>
        public static bool GetMouseButton(int button) => button == 0 && mouseHeld;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
        public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;

        /// <summary>Finger down at a pixel: a touch that begins, and the mouse it simulates.</summary>
        public static void PressAt(float x, float y)
        {
            mousePosition = new Vector3(x, y, 0f);
            mouseDown = mouseHeld = true;
            // Each press replaces all touches with one touch of fingerId 0, so only one finger is
            // ever simulated, unlike Unity's multi-touch.
            touches.Clear();
            touches.Add(new Touch { position = new Vector2(x, y), phase = TouchPhase.Began });
        }

        public static void Release()
        {
            mouseUp = mouseHeld;
            mouseHeld = false;
            touches.Clear();
            touches.Add(new Touch { position = mousePosition, phase = TouchPhase.Ended });
        }

        /// <summary>One finger moving by (dx, dy) pixels this frame.</summary>
        public static void Swipe(float dx, float dy)
        {
            touches.Clear();
            touches.Add(new Touch { position = mousePosition, deltaPosition = new Vector2(dx, dy), phase = TouchPhase.Moved });
        }

        internal static void EndFrame()
        {
            mouseDown = mouseUp = false;
            for (int i = touches.Count - 1; i >= 0; i--)
            {
                Touch t = touches[i];
                if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Moved && !mouseHeld) touches.RemoveAt(i);
                else { t.phase = TouchPhase.Stationary; t.deltaPosition = default; touches[i] = t; }
            }
        }

        internal static void Reset()
        {
            acceleration = mousePosition = Vector3.zero;
            touches.Clear();
            axes.Clear();
            mouseHeld = mouseDown = mouseUp = false;
        }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key) => GetFloat(key, 0f);
        public static float GetFloat(string key, float defaultValue) => values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteAll() => values.Clear();

        /// <summary>Each value a line: "int|float|string KEY VALUE", sorted by key.</summary>
        public static IEnumerable<string> Lines() => values.OrderBy(p => p.Key, StringComparer.Ordinal).Select(p =>
            (p.Value is int ? "int " : p.Value is float ? "float " : "string ") + p.Key + " " +
            Convert.ToString(p.Value, CultureInfo.InvariantCulture));

        public static void Load(string path)
        {
            values.Clear();
            if (!File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Trim().Split(new[] { ' ' }, 3);
                if (parts.Length < 2) continue;
                string value = parts.Length > 2 ? parts[2] : "";
                if (parts[0] == "int") SetInt(parts[1], int.Parse(value, CultureInfo.InvariantCulture));
                else if (parts[0] == "float") SetFloat(parts[1], float.Parse(value, CultureInfo.InvariantCulture));
                else if (parts[0] == "string") SetString(parts[1], value);
            }
        }

        public static void Save(string path) => File.WriteAllLines(path, Lines());
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        /// <summary>
        /// Prints the address instead of opening it as Unity does.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("[phone] open URL " + url);
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed values in writable fields, where Unity reports the device's actual screen size.
        /// </summary>
        public static int width = 1080;
        public static int height = 1920;
        public static int sleepTimeout = SleepTimeout.SystemSetting;
    }

    public enum DeviceType { Unknown, Handheld, Console, Desktop }

    public static class SystemInfo
    {
        /// <summary>
        /// Always Handheld unless changed, where Unity reports the running device.
        /// </summary>
        public static DeviceType deviceType = DeviceType.Handheld;
    }

    public static class RenderSettings
    {
        public static bool fog;
        public static Color fogColor = Color.gray;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Debug.Log("[scene] load " + sceneName);
            Engine.PendingScene = sceneName;
        }

        public static void LoadScene(int sceneBuildIndex) => LoadScene(Engine.BuildScenes[sceneBuildIndex]);
    }
}
