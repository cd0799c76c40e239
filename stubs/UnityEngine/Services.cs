// A plain stand-in for the Unity engine, not the engine: saved settings, resources, the clock and
// scene loading, with only the members that the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    // Kept in memory for the process.
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key) { return values.TryGetValue(key, out int v) ? v : 0; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static void DeleteAll() { values.Clear(); }
    }

    // The prefabs that the host registered by name.
    public static class Resources
    {
        public static Object Load(string path) { return EngineHost.prefabs.TryGetValue(path, out var prefab) ? prefab : null; }
    }

    public static class Network
    {
        // Seconds of the system clock.
        public static double time { get { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 1000.0; } }
    }

    public class AsyncOperation
    {
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        internal string scene;
        internal int frame;
    }
}

namespace UnityEngine.SceneManagement
{
    // A load acts at the end of the frame; an asynchronous one on a later frame.
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { EngineHost.pendingScene = sceneName; }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return EngineHost.pendingLoad = new AsyncOperation { progress = 0.9f, scene = sceneName, frame = EngineHost.frame };
        }
    }
}
