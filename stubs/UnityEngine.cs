// Stand-in for the Unity engine and the Android activity, which are not on these machines: only the
// members that the scripts, the example and the tests call. Unity itself is not rebuilt here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine.UI { }

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        internal virtual bool Destroyed => destroyed;

        // As in Unity, a destroyed object tests false.
        public static implicit operator bool(Object o) => o != null && !o.Destroyed;

        public static void DestroyImmediate(Object o) => o.destroyed = true;

        // No scene loads here, so there is nothing to keep the object across.
        public static void DontDestroyOnLoad(Object o) { }
    }

    public class MonoBehaviour : Object
    {
        public GameObject gameObject;
        internal bool awoken;

        internal override bool Destroyed => destroyed || gameObject.destroyed;
    }

    public class GameObject : Object
    {
        public string name;
        public bool activeSelf { get; private set; } = true;
        private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

        public GameObject(string name = "GameObject") { this.name = name; }

        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (activeSelf) Enable(component);
            return component;
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf) return;
            activeSelf = value;
            if (value) components.ForEach(Enable);
        }

        // Awake runs once, on the first enable; OnEnable on each one, unless Awake destroyed it.
        private static void Enable(MonoBehaviour component)
        {
            if (!component.awoken)
            {
                component.awoken = true;
                Invoke(component, "Awake");
            }
            if (component) Invoke(component, "OnEnable");
        }

        private static void Invoke(MonoBehaviour component, string message)
        {
            component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, null);
        }
    }

    // Kept as key=value lines in PlayerPrefs.txt in the working folder: read at the first use, written by Save.
    public static class PlayerPrefs
    {
        private const string FILE = "PlayerPrefs.txt";
        private static Dictionary<string, int> values;

        private static Dictionary<string, int> Values => values ??= File.Exists(FILE)
            ? File.ReadLines(FILE).Where(l => l.Contains('='))
                .ToDictionary(l => l.Substring(0, l.LastIndexOf('=')), l => int.Parse(l.Substring(l.LastIndexOf('=') + 1)))
            : new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out int v) ? v : defaultValue;

        public static void SetInt(string key, int value) => Values[key] = value;

        public static void DeleteKey(string key) => Values.Remove(key);

        public static void Save() => File.WriteAllLines(FILE, Values.Select(p => p.Key + "=" + p.Value));
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
    }

    // The Android device's side. There is no Java VM: each call is printed with the arguments it got.
    public class AndroidJavaObject
    {
        private readonly string name;

        public AndroidJavaObject(string name) { this.name = name; }

        public T GetStatic<T>(string field) where T : AndroidJavaObject => (T)new AndroidJavaObject(name + "." + field);

        public void Call(string methodName, params object[] args) =>
            Console.WriteLine(name + " <- " + methodName + "(" + string.Join(", ", args) + ")");
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
