// Stand-in for the Unity engine's services the scripts call: Time (run by the host's frame loop),
// PlayerPrefs (kept in memory, written to a file on Save() and read back at the next start), Debug (to
// the console), Input and Screen (set by the example and the tests), Application, scene loading and the
// small settings classes. Also the UnityEngine.UI and UnityEngine.EventSystems namespaces, which the
// scripts only import.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        static float dt, unscaled;
        internal static bool inFixed;
        public static float timeScale = 1;
        public static float time { get; private set; }
        public static float unscaledDeltaTime { get { return unscaled; } }
        public static float deltaTime { get { return dt; } }
        public static float fixedDeltaTime { get { return dt; } }
        public static int frameCount { get; private set; }
        internal static void Advance(float frame)
        {
            unscaled = frame;
            dt = frame * timeScale;
            time += dt;
            frameCount++;
        }
        internal static void Reset() { time = dt = unscaled = 0; timeScale = 1; frameCount = 0; }
    }

    /// <summary>Typed keys in memory; Save() writes them to FilePath, Load() reads them back as a new start does.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> keys = new Dictionary<string, object>();
        public static string FilePath = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
        static PlayerPrefs() { Load(); }

        public static int GetInt(string key, int defaultValue = 0) { object v; return keys.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0) { object v; return keys.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { object v; return keys.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
        public static void SetInt(string key, int value) { keys[key] = value; }
        public static void SetFloat(string key, float value) { keys[key] = value; }
        public static void SetString(string key, string value) { keys[key] = value; }
        public static bool HasKey(string key) { return keys.ContainsKey(key); }
        public static void DeleteAll() { keys.Clear(); }

        public static void Save()
        {
            var file = new Dictionary<string, string[]>();
            foreach (var k in keys)
                file[k.Key] = new[] { k.Value is int ? "i" : k.Value is float ? "f" : "s", Convert.ToString(k.Value, System.Globalization.CultureInfo.InvariantCulture) };
            File.WriteAllText(FilePath, JsonSerializer.Serialize(file));
        }

        public static void Load()
        {
            keys = new Dictionary<string, object>();
            if (!File.Exists(FilePath)) return;
            var inv = System.Globalization.CultureInfo.InvariantCulture;
            foreach (var k in JsonSerializer.Deserialize<Dictionary<string, string[]>>(File.ReadAllText(FilePath)))
                keys[k.Key] = k.Value[0] == "i" ? int.Parse(k.Value[1], inv) : k.Value[0] == "f" ? (object)float.Parse(k.Value[1], inv) : k.Value[1];
        }
    }

    public static class Debug
    {
        /// <summary>Set false to keep the console quiet (tests).</summary>
        public static bool Echo = true;
        public static void Log(object message) { if (Echo) Console.WriteLine(message); }
        public static void LogError(object message) { if (Echo) Console.Error.WriteLine(message); }
    }

    public static class Input
    {
        /// <summary>The pointer in screen pixels; the example and the tests set it as a touch would.</summary>
        public static Vector3 mousePosition { get; set; }
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
    }

    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }

    public static class Application
    {
        public static int targetFrameRate = -1;
        public static string version = "1.0";
        /// <summary>This machine has no network; a test sets another value where its job needs one.</summary>
        public static NetworkReachability internetReachability { get; set; }
        public static string lastURL;
        public static bool quit;
        /// <summary>Ends the program: the scripts get OnApplicationQuit.</summary>
        public static void Quit()
        {
            quit = true;
            foreach (MonoBehaviour b in Host.Live()) Host.Send(b, "OnApplicationQuit");
        }
        public static void OpenURL(string url) { lastURL = url; Debug.Log("[url] " + url); }
    }

    public static class QualitySettings { public static int vSyncCount = 1; }
    public static class Handheld { public static int vibrations; public static void Vibrate() { vibrations++; } }
    public static class Resources { public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); } }

    /// <summary>
    /// A scene load. The loading runs "in the background": each look at progress finds it 0.05 further
    /// and each frame 0.3, up to 0.9; the scene switches at the end of a frame once activation is allowed.
    /// </summary>
    public class AsyncOperation
    {
        internal string scene;
        float done;
        public float progress { get { return done; } }
        public bool isDone { get; private set; }
        public bool allowSceneActivation = true;
        internal void Advance()
        {
            if (done < 0.9f) done = Math.Min(0.9f, done + 0.3f);
            else if (allowSceneActivation)
            {
                Host.loads.Remove(this);
                done = 1;
                isDone = true;
                Host.LoadScene(scene);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation { scene = sceneName };
            Host.loads.Add(op);
            return op;
        }
    }
}

namespace UnityEngine.UI
{
    /// <summary>Only imported by the scripts.</summary>
    public class Graphic { }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Only imported by the scripts.</summary>
    public class EventSystem { }
}
