// A plain stand-in for the Unity engine, not the engine: saved settings, resources, the clock and
// scene loading, with only the members that the game's scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    // Kept in a file between runs, in the user's application-data folder under the game's folder:
    // read at the first use, written whenever a key changes; plain text, "key=value" a line.
    // EngineHost's reset keeps them in memory from then on and leaves the file alone.
    public static class PlayerPrefs
    {
        internal static string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "CarShooter", "PlayerPrefs.txt");
        internal static Dictionary<string, int> values;

        static Dictionary<string, int> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, int>();
                if (file == null || !File.Exists(file)) return values;
                foreach (string line in File.ReadAllLines(file))
                {
                    int at = line.LastIndexOf('=');
                    if (at > 0) values[line.Substring(0, at)] = int.Parse(line.Substring(at + 1));
                }
                return values;
            }
        }

        public static int GetInt(string key) { return Values.TryGetValue(key, out int v) ? v : 0; }
        public static void SetInt(string key, int value) { Values[key] = value; Save(); }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        static void Save()
        {
            if (file == null) return;
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllLines(file, values.Select(v => v.Key + "=" + v.Value));
        }
    }

    // The prefabs that the host registered by name.
    public static class Resources
    {
        public static Object Load(string path) { return EngineHost.prefabs.TryGetValue(path, out var prefab) ? prefab : null; }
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
