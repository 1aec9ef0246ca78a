// Stand-in for Unity: the small engine classes that the scripts call (Random, PlayerPrefs, Resources, audio, animation, log).
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Random
    {
        static System.Random random = new System.Random();

        public static void InitState(int seed)
        {
            random = new System.Random(seed);
        }

        public static int Range(int min, int max)
        {
            return max <= min ? min : random.Next(min, max);
        }
    }

    public static class Mathf
    {
        public static int Abs(int value)
        {
            return Math.Abs(value);
        }

        public static float Max(float a, float b)
        {
            return Math.Max(a, b);
        }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            return prefs.TryGetValue(key, out object value) && value is int number ? number : 0;
        }

        public static void SetInt(string key, int value)
        {
            prefs[key] = value;
        }

        public static string GetString(string key)
        {
            return prefs.TryGetValue(key, out object value) && value is string text ? text : "";
        }

        public static void SetString(string key, string value)
        {
            prefs[key] = value;
        }
    }

    // Loads the files that the build copies from Assets/Resources, each named after its file.
    public static class Resources
    {
        /// <summary>
        /// Every file in the folder becomes a T, whatever it holds, named after the file. Unity
        /// returns only assets of type T.
        /// </summary>
        public static T[] LoadAll<T>(string path) where T : Object, new()
        {
            string folder = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (!Directory.Exists(folder))
                return new T[0];
            string[] files = Directory.GetFiles(folder);
            Array.Sort(files, StringComparer.Ordinal);
            return Array.ConvertAll(files, file => new T { name = Path.GetFileNameWithoutExtension(file) });
        }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    // Plays no sound.
    public class AudioSource : Behaviour
    {
        public bool loop;
        public bool playOnAwake;

        public void PlayOneShot(AudioClip clip)
        {
        }
    }

    // Draws nothing: remembers the state it was asked to play.
    public class Animator : Behaviour
    {
        public string state { get; private set; }

        public void Play(string stateName, int layer)
        {
            state = stateName;
        }
    }

    // The player's log goes to standard error.
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Screen
    {
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public class HideInInspector : Attribute
    {
    }
}
