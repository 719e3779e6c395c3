// Stand-in for the Unity engine (not Unity itself): PlayerPrefs, kept in a small file, and Application.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        public static string path = "PlayerPrefs.txt";

        static string loadedPath;
        static Dictionary<string, float> values;

        // Read from the file once per path, then kept in memory; SetFloat writes the file on a change.
        static Dictionary<string, float> Read()
        {
            if (loadedPath != path)
            {
                values = File.Exists(path)
                    ? File.ReadAllLines(path).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => float.Parse(p[1], CultureInfo.InvariantCulture))
                    : new Dictionary<string, float>();
                loadedPath = path;
            }
            return values;
        }

        public static float GetFloat(string key) => Read().GetValueOrDefault(key);

        public static void SetFloat(string key, float value)
        {
            var values = Read();
            if (values.TryGetValue(key, out var old) && old == value) return;
            values[key] = value;
            File.WriteAllLines(path, values.Select(p => p.Key + "\t" + p.Value.ToString(CultureInfo.InvariantCulture)));
        }
    }

    public static class Application
    {
        public static int loadedLevel;

        // Drops the running scene and builds level index again from the host's builder; its scripts
        // start before any input reaches them.
        public static void LoadLevel(int index)
        {
            Engine.objects.Clear();
            Engine.waits.Clear();
            loadedLevel = index;
            Engine.levels[index]();
            Engine.StartScripts();
        }

        public static void Quit() { Engine.quit = true; }
    }
}
