// Stand-in for the Unity engine's runtime services: Time, PlayerPrefs (in memory), Random, Debug (to
// standard output) and Application (scene loading, handed to the host). Only what the scripts call.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1;

        /// <summary>A fixed frame of 1/30 s, scaled.</summary>
        public static float deltaTime { get { return timeScale / 30f; } }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static void DeleteAll()
        {
            ints.Clear();
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>The maximum is excluded.</summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }

    public static class Application
    {
        /// <summary>Set by the host, as a build's player settings would be.</summary>
        public static string identifier, productName;
        /// <summary>The build's scenes by index, and the host's builder of a scene by name.</summary>
        public static string[] levels = new string[0];
        public static System.Action<string> buildScene;
        public static int loadedLevel;

        public static bool isEditor { get { return false; } }

        public static void LoadLevel(string name)
        {
            LoadLevel(System.Array.IndexOf(levels, name));
        }

        /// <summary>Empties the scene, records loadedLevel and has the host build the scene.</summary>
        public static void LoadLevel(int index)
        {
            Engine.Clear();
            loadedLevel = index;
            buildScene(levels[index]);
        }

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
        }
    }
}
