// Stand-in for Unity's scene manager, analytics and the iOS screen recorder (not Unity):
// LoadScene and CustomEvent are recorded; ReplayKit says it is not available on this device.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// The scenes the game asked to load, in order (nothing is loaded here).
        public static readonly List<int> LoadedScenes = new List<int>();
        public static void LoadScene(int index) { LoadedScenes.Add(index); Time.LevelLoaded(); }
    }
}

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok }
    public static class Analytics
    {
        /// The events the game sent, in order.
        public static readonly List<string> Events = new List<string>();
        public static AnalyticsResult CustomEvent(string name, IDictionary<string, object> data) { Events.Add(name); return AnalyticsResult.Ok; }
    }
}

namespace UnityEngine.Apple.ReplayKit
{
    public static class ReplayKit
    {
        public static bool APIAvailable { get { return false; } }
        public static bool isRecording { get { return false; } }
        public static bool StartRecording(bool enableMicrophone = false) { return false; }
        public static bool StopRecording() { return false; }
        public static bool Preview() { return false; }
        public static bool Discard() { return false; }
    }
}
