// Stand-in for the Unity engine's static services (not Unity): Time, Input (fed by the host),
// Screen, Application, PlayerPrefs (kept in a file under persistentDataPath), Resources (read from
// <dataPath>/Resources), Debug, Random, SystemInfo, Handheld. Only what the project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// A fixed step that the host may overwrite, where Unity measures each frame; Advance adds
        /// it to time once per frame.
        /// </summary>
        public static float deltaTime = 1.0f / 30.0f;
        public static float time { get; private set; }
        public static float timeSinceLevelLoad { get { return time - sLevelLoad; } }
        /// <summary>
        /// Counts simulated frames, not wall-clock time as in Unity: at the default step, 30 frames
        /// give about 1.0.
        /// </summary>
        public static float realtimeSinceStartup { get { return time; } }
        /// <summary>
        /// No time scale exists here, so this always equals deltaTime.
        /// </summary>
        public static float unscaledDeltaTime { get { return deltaTime; } }
        public static int frameCount { get; private set; }
        static float sLevelLoad;
        internal static void Advance() { time += deltaTime; frameCount++; }
        internal static void LevelLoaded() { sLevelLoad = time; }
        internal static void Reset() { time = 0; frameCount = 0; sLevelLoad = 0; }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
        public int tapCount { get; set; }
    }

    public enum KeyCode { None = 0, Escape = 27, Space = 32 }

    public static class Input
    {
        static readonly List<Touch> sTouches = new List<Touch>();
        static readonly HashSet<KeyCode> sKeysDown = new HashSet<KeyCode>();
        public static Vector3 acceleration;
        public static Touch[] touches { get { return sTouches.ToArray(); } }
        public static int touchCount { get { return sTouches.Count; } }
        public static bool GetKeyDown(KeyCode key) { return sKeysDown.Contains(key); }

        /// Host: finger down or moved to a screen point (pixels, y up).
        public static void SetTouch(int fingerId, Vector2 position)
        {
            int i = sTouches.FindIndex(t => t.fingerId == fingerId);
            if (i < 0) sTouches.Add(new Touch { fingerId = fingerId, position = position, phase = TouchPhase.Began, tapCount = 1 });
            else sTouches[i] = new Touch { fingerId = fingerId, position = position, deltaPosition = position - sTouches[i].position, phase = TouchPhase.Moved, tapCount = 1 };
        }
        /// Host: finger lifted (reported Ended for one frame).
        public static void ReleaseTouch(int fingerId)
        {
            int i = sTouches.FindIndex(t => t.fingerId == fingerId);
            if (i >= 0) { Touch t = sTouches[i]; t.phase = TouchPhase.Ended; sTouches[i] = t; }
        }
        /// Host: a key pressed for one frame.
        public static void PressKey(KeyCode key) { sKeysDown.Add(key); }

        internal static void Reset() { sTouches.Clear(); sKeysDown.Clear(); }

        internal static void EndFrame()
        {
            sKeysDown.Clear();
            sTouches.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
            for (int i = 0; i < sTouches.Count; i++)
            {
                Touch t = sTouches[i];
                if (t.phase == TouchPhase.Began || t.phase == TouchPhase.Moved) { t.phase = TouchPhase.Stationary; t.deltaPosition = Vector2.zero; }
                sTouches[i] = t;
            }
        }
    }

    public static class Screen
    {
        public static int width = 768;
        public static int height = 1024;
        public static int sleepTimeout;
    }

    public enum RuntimePlatform { OSXPlayer = 1, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }
    public enum NetworkReachability { ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork }
    public enum SystemLanguage { English = 10, Unknown = 42 }

    public static class Application
    {
        public static string dataPath = "Assets";
        public static string persistentDataPath = ".";
        public static int targetFrameRate;
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static SystemLanguage systemLanguage = SystemLanguage.English;
        /// The addresses the game asked to open (nothing is opened here).
        public static readonly List<string> OpenedUrls = new List<string>();
        public static bool QuitRequested;
        public static void OpenURL(string url) { OpenedUrls.Add(url); Debug.Log("OpenURL " + url); }
        /// <summary>
        /// Only sets a flag for the host to read; unlike in Unity, the program keeps running.
        /// </summary>
        public static void Quit() { QuitRequested = true; }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> sValues;
        static string sPath;

        static Dictionary<string, string> Values
        {
            get
            {
                string path = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
                if (sValues == null || sPath != path)
                {
                    sPath = path;
                    sValues = new Dictionary<string, string>();
                    if (File.Exists(path))
                        foreach (string line in File.ReadAllLines(path))
                        {
                            int eq = line.IndexOf('=');
                            if (eq > 0) sValues[Uri.UnescapeDataString(line.Substring(0, eq))] = Uri.UnescapeDataString(line.Substring(eq + 1));
                        }
                }
                return sValues;
            }
        }

        /// <summary>
        /// Each write saves the whole file at once, whereas Unity keeps changes in memory until
        /// Save or a normal quit.
        /// </summary>
        static void Set(string key, string value) { Values[key] = value; Save(); }
        static string Get(string key) { string v; return Values.TryGetValue(key, out v) ? v : null; }

        public static void SetInt(string key, int value) { Set(key, "i" + value.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string key, float value) { Set(key, "f" + value.ToString("R", CultureInfo.InvariantCulture)); }
        public static void SetString(string key, string value) { Set(key, "s" + value); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { string v = Get(key); return v != null && v[0] == 'i' ? int.Parse(v.Substring(1), CultureInfo.InvariantCulture) : defaultValue; }
        public static float GetFloat(string key) { return GetFloat(key, 0); }
        public static float GetFloat(string key, float defaultValue) { string v = Get(key); return v != null && v[0] == 'f' ? float.Parse(v.Substring(1), CultureInfo.InvariantCulture) : defaultValue; }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { string v = Get(key); return v != null && v[0] == 's' ? v.Substring(1) : defaultValue; }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteAll() { Values.Clear(); Save(); }
        public static void Save()
        {
            Dictionary<string, string> values = Values;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(sPath)));
            File.WriteAllLines(sPath, values.Select(kv => Uri.EscapeDataString(kv.Key) + "=" + Uri.EscapeDataString(kv.Value)));
        }
        /// Forgets what was read; the file is read again on next use (a new start of the program).
        internal static void Forget() { sValues = null; }
    }

    public static class Resources
    {
        static readonly string[] sExtensions = { ".txt", ".bytes", ".png", ".jpg", ".wav", ".ogg", ".mp3", ".prefab", ".asset", ".mat" };
        static readonly Dictionary<string, Object> sCache = new Dictionary<string, Object>();

        static string Root { get { return Path.Combine(Application.dataPath, "Resources"); } }

        static Object LoadFile(string file)
        {
            Object o;
            if (sCache.TryGetValue(file, out o)) return o;
            string name = Path.GetFileNameWithoutExtension(file);
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".txt": case ".bytes": o = new TextAsset(File.ReadAllBytes(file)) { name = name }; break;
                case ".png": case ".jpg": o = Texture2D.FromFile(file); o.name = name; break;
                // The clip is empty because the audio file's contents are not read, unlike in
                // Unity.
                case ".wav": case ".ogg": case ".mp3": o = new AudioClip { name = name }; break;
                case ".prefab": o = Engine.CreateAsset(name); break;
                case ".mat": o = new Material((Shader)null) { name = name }; break;
                default: return null;
            }
            return sCache[file] = o;
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static Object Load(string path, Type type)
        {
            string basePath = Path.Combine(Root, path);
            foreach (string ext in sExtensions)
            {
                if (!File.Exists(basePath + ext)) continue;
                Object o = LoadFile(basePath + ext);
                if (o != null && type.IsInstanceOfType(o)) return o;
                if (o is Texture2D tex && type == typeof(Sprite)) return Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
            }
            return null;
        }
        public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
        public static T[] LoadAll<T>(string path) where T : Object { return LoadAll(path, typeof(T)).Cast<T>().ToArray(); }
        public static Object[] LoadAll(string path, Type type)
        {
            string dir = Path.Combine(Root, path);
            if (!Directory.Exists(dir)) return new Object[0];
            return Directory.GetFiles(dir, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal).Select(LoadFile)
                .Where(o => o != null && type.IsInstanceOfType(o)).ToArray();
        }
        /// <summary>
        /// Nothing is freed: cached assets stay until the process ends.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
    }

    public class AsyncOperation : YieldInstruction { }

    public class TextAsset : Object
    {
        readonly byte[] mBytes;
        public TextAsset(byte[] bytes) { mBytes = bytes; }
        public string text { get { return System.Text.Encoding.UTF8.GetString(mBytes); } }
    }

    public static class Debug
    {
        /// Where the log goes; the host may silence it or send it elsewhere.
        public static Action<string> Sink = s => Console.Error.WriteLine(s);
        public static void Log(object message) { Sink(Convert.ToString(message, CultureInfo.InvariantCulture)); }
        public static void LogWarning(object message) { Sink("Warning: " + message); }
        public static void LogError(object message) { Sink("Error: " + message); }
    }

    public static class Random
    {
        /// <summary>
        /// Fixed seed 1, so every run repeats the same sequence, unlike Unity, which seeds
        /// differently at each start.
        /// </summary>
        static System.Random sRandom = new System.Random(1);
        public static float value { get { return (float)sRandom.NextDouble(); } }
        /// <summary>
        /// The max is never reached here, while Unity's float Range can return it.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)sRandom.NextDouble() * (max - min); }
        public static int Range(int min, int max) { return max <= min ? min : sRandom.Next(min, max); }
    }

    public static class SystemInfo
    {
        public static string deviceModel = "Stand-in device";
        public static string deviceName = "stand-in";
        public static string deviceUniqueIdentifier = "standin-device-0001";
        public static bool supportsAccelerometer = false;
        public static bool supportsVibration = true;
    }

    public static class Handheld
    {
        public static int VibrateCount;
        /// <summary>
        /// Only counted for tests to read; nothing vibrates.
        /// </summary>
        public static void Vibrate() { VibrateCount++; }
    }
}
