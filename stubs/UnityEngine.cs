// Stand-in for the Unity engine, which is not rebuilt here: only the members that LoadLevel and the
// example call. A scene load is stood in for by a line on standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; private set; }

        public static void LoadLevel(int index)
        {
            loadedLevel = index;
            Console.WriteLine("Loaded scene " + index);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text { }

    public class Image { }
}
