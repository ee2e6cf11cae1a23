// A plain stand-in for the Unity engine, not the engine: PlayerPrefs keeps ints by key in
// a small file in the working folder, so they last from one start to the next.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (File.Exists(file))
                    {
                        foreach (string line in File.ReadAllLines(file))
                        {
                            string[] kv = line.Split('=');
                            values[kv[0]] = int.Parse(kv[1]);
                        }
                    }
                }
                return values;
            }
        }

        // A missing key reads 0.
        public static int GetInt(string key)
        {
            int v;
            return Values.TryGetValue(key, out v) ? v : 0;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, int> kv in values)
            {
                lines.Add(kv.Key + "=" + kv.Value);
            }
            File.WriteAllLines(file, lines);
        }
    }
}
