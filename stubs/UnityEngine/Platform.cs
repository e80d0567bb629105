// Stand-in for the Unity engine: logging, application, player prefs, screen, input, IMGUI, Android and editor attributes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => Write(message, LogType.Log);
        public static void LogFormat(string format, params object[] args) => Write(string.Format(format, args), LogType.Log);
        public static void LogWarning(object message) => Write(message, LogType.Warning);
        public static void LogError(object message) => Write(message, LogType.Error);
        public static void LogErrorFormat(string format, params object[] args) => Write(string.Format(format, args), LogType.Error);

        // One console line, then the logMessageReceived listeners with the caller's stack.
        static void Write(object message, LogType type)
        {
            string text = message?.ToString() ?? "Null";
            string prefix = type == LogType.Warning ? "Warning: " : type == LogType.Log ? "" : "Error: ";
            Console.Out.WriteLine(prefix + text);
            Application.RaiseLog(text, type);
        }
    }
    public enum LogType { Error, Assert, Warning, Log, Exception }
    public enum SystemLanguage { Chinese, ChineseSimplified, ChineseTraditional, English, Unknown }
    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }
    public static class Application
    {
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);
        public delegate void LowMemoryCallback();
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        static string data, streaming, persistent;
        // The folders default beside the running program; the host's part and tests set their own (null = default).
        public static string dataPath { get => data ?? Path.Combine(AppContext.BaseDirectory, "Data"); set => data = value; }
        public static string streamingAssetsPath { get => streaming ?? Path.Combine(dataPath, "StreamingAssets"); set => streaming = value; }
        public static string persistentDataPath
        {
            get
            {
                string p = persistent ?? Path.Combine(AppContext.BaseDirectory, "Persistent");
                Directory.CreateDirectory(p);
                return p;
            }
            set => persistent = value;
        }
        /// <summary>
        /// This is a fixed value until something sets it; in Unity the identifier comes from the
        /// build's player settings and cannot be set.
        /// </summary>
        public static string identifier { get; set; } = "com.example.game";
        public static string productName { get; set; } = "Game";
        public static bool isPlaying => true;
        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// The language comes from the process's UI culture, and any culture that is not Chinese
        /// reads as English, whereas Unity reports the device language itself.
        /// </summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                string n = CultureInfo.CurrentUICulture.Name.ToLowerInvariant();
                if (n != "zh" && !n.StartsWith("zh-")) return SystemLanguage.English;
                if (n.Contains("hans") || n == "zh-cn" || n == "zh-sg") return SystemLanguage.ChineseSimplified;
                if (n.Contains("hant") || n == "zh-tw" || n == "zh-hk" || n == "zh-mo") return SystemLanguage.ChineseTraditional;
                return SystemLanguage.Chinese;
            }
        }
        /// <summary>
        /// This gives only two states; the stub's enum has no ReachableViaCarrierDataNetwork, which
        /// Unity reports for mobile data.
        /// </summary>
        public static NetworkReachability internetReachability =>
            NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
        public static event LogCallback logMessageReceived;
        // Quit asks the host to stop running frames; the host's part listens to quitting.
        public static event Action quitting;
        public static void Quit() => quitting?.Invoke();

        internal static void RaiseLog(string condition, LogType type)
        {
            var handler = logMessageReceived;
            // Skip Write, the Debug method and RaiseLog itself: the trace starts at the caller.
            handler?.Invoke(condition, new System.Diagnostics.StackTrace(3, true).ToString(), type);
        }
    }

    /// <summary>Key/value store kept in PlayerPrefs.txt under persistentDataPath: a line "type key value" per key, tab-separated, escaped.</summary>
    public static class PlayerPrefs
    {
        static readonly object sync = new object();
        static Dictionary<string, object> values;
        static string loadedFrom;

        public static bool HasKey(string key) { lock (sync) return Store().ContainsKey(key); }
        public static void DeleteKey(string key) { lock (sync) { if (Store().Remove(key)) Save(); } }
        public static float GetFloat(string key) => Get(key, 0f);
        public static int GetInt(string key) => Get(key, 0);
        public static string GetString(string key) => Get(key, "");
        public static void SetFloat(string key, float value) => Set(key, value);
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value ?? "");

        // A missing key, or one stored with another type, gives the default.
        static T Get<T>(string key, T fallback) { lock (sync) return Store().TryGetValue(key, out var v) && v is T t ? t : fallback; }
        /// <summary>
        /// Every change is written to the file at once, whereas Unity keeps changes in memory until
        /// PlayerPrefs.Save or a normal quit.
        /// </summary>
        static void Set(string key, object value) { lock (sync) { Store()[key] = value; Save(); } }

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        // Loaded on first use, and again whenever persistentDataPath points elsewhere.
        static Dictionary<string, object> Store()
        {
            string file = FilePath;
            if (values != null && loadedFrom == file) return values;
            values = new Dictionary<string, object>();
            loadedFrom = file;
            if (!File.Exists(file)) return values;
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3) continue;
                string key = Unescape(parts[1]), text = Unescape(parts[2]);
                switch (parts[0])
                {
                    case "i": if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) values[key] = i; break;
                    case "f": if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) values[key] = f; break;
                    case "s": values[key] = text; break;
                }
            }
            return values;
        }

        static void Save()
        {
            var lines = values.Select(kv => kv.Value switch
            {
                int i => "i\t" + Escape(kv.Key) + "\t" + i.ToString(CultureInfo.InvariantCulture),
                float f => "f\t" + Escape(kv.Key) + "\t" + f.ToString("R", CultureInfo.InvariantCulture),
                _ => "s\t" + Escape(kv.Key) + "\t" + Escape((string)kv.Value),
            });
            File.WriteAllLines(loadedFrom, lines, new UTF8Encoding(false));
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        static string Unescape(string s)
        {
            var sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }
    }
    public static class Screen
    {
        /// <summary>
        /// Width and height stay at 1280 by 720 until set; Unity's are read-only and report the
        /// real screen or window size.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static int sleepTimeout { get; set; }
    }
    public static class QualitySettings { public static int vSyncCount { get; set; } }
    /// <summary>
    /// This is always false here, while Unity reports true.
    /// </summary>
    public static class SystemInfo { public static bool supportsImageEffects => false; }
    public enum TouchPhase { Began, Moved, Ended, Canceled }
    public struct Touch
    {
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
    }
    /// <summary>Polled input, fed by the host's part (SetTouches, mousePosition, PressMouseButton).</summary>
    public static class Input
    {
        static Touch[] touches = new Touch[0];
        static readonly Dictionary<int, float> pressedAt = new Dictionary<int, float>();

        public static int touchCount => touches.Length;
        public static Vector3 mousePosition { get; set; }
        public static Touch GetTouch(int index) => touches[index];
        // Down only in the frame of the press: Time.time moves on by a step every frame.
        public static bool GetMouseButtonDown(int button) => pressedAt.TryGetValue(button, out float t) && t == Time.time;

        public static void SetTouches(params Touch[] touches) => Input.touches = touches ?? new Touch[0];
        public static void PressMouseButton(int button) => pressedAt[button] = Time.time;
    }

    // ---------------- IMGUI ----------------
    public class GUIStyle
    {
        public GUIStyle() { }
        public GUIStyleState normal { get; } = new GUIStyleState();
        public int fontSize { get; set; }
        public TextAnchor alignment { get; set; }
    }
    public class GUIStyleState { public Color textColor { get; set; } }
    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    // Nothing is drawn here: the values are kept, the labels go nowhere.
    public class GUI
    {
        public static Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
        public static void Label(Rect position, string text, GUIStyle style) { }
    }
    // The system clipboard: the text last put on it.
    public static class GUIUtility { public static string systemCopyBuffer { get; set; } = ""; }
    public class GUILayout { public static void Label(string text) { } /* Unity: (string, params GUILayoutOption[]) - options never passed */ }
    public static class RectTransformUtility
    {
        // No camera: an overlay canvas, screen and world share x/y. With a camera: where its ray meets the rect's plane.
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            Vector3 p = rect.position;
            if (cam == null) { worldPoint = new Vector3(screenPoint.x, screenPoint.y, p.z); return true; }
            Ray ray = cam.ScreenPointToRay(screenPoint);
            Vector3 n = rect.rotation * Vector3.forward;
            float along = Dot(n, ray.direction);
            if (Math.Abs(along) < 1e-6f) { worldPoint = Vector3.zero; return false; }
            worldPoint = ray.origin + ray.direction * (Dot(n, p - ray.origin) / along);
            return true;
        }
        static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
    }

    // ---------------- platform ----------------
    /// <summary>No Android device here: the object only records its calls, "Class.Method(arg, arg)", in calls.</summary>
    public class AndroidJavaObject : IDisposable
    {
        public static List<string> calls = new List<string>();
        readonly string className;
        public AndroidJavaObject(string className, params object[] args) => this.className = className;
        public void CallStatic(string methodName, params object[] args) =>
            calls.Add(className + "." + methodName + "(" + string.Join(", ", (args ?? new object[0]).Select(a => a == null ? "null" : Convert.ToString(a, CultureInfo.InvariantCulture))) + ")");
        public void Dispose() { }
    }

    // ---------------- attributes ----------------
    public sealed class HideInInspector : Attribute { public HideInInspector() { } }
    public sealed class SerializeField : Attribute { public SerializeField() { } }
    public sealed class RangeAttribute : Attribute
    {
        internal readonly float min, max;
        public RangeAttribute(float min, float max) { this.min = min; this.max = max; }
    }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type requiredType;
        public RequireComponent(Type requiredComponent) => requiredType = requiredComponent;
    }
}
