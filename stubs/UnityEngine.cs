// Plain stand-in for the Unity engine.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        public GameObject gameObject;
        public static void print(object message) => System.Console.WriteLine(message);
        public static void DontDestroyOnLoad(GameObject target) { }
        /// <summary>
        /// Only sets a flag here, whereas Unity actually removes the object.
        /// </summary>
        public static void Destroy(GameObject target) => target.destroyed = true;
        public void SendMessage(string methodName, params object[] value) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, value);
    }

    public class GameObject
    {
        public bool destroyed;
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T script = new() { gameObject = this };
            script.SendMessage("Awake");
            return script;
        }
    }

    public struct Color32 { public Color32(byte r, byte g, byte b, byte a) { } }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Held in memory for this process only, unlike Unity, which saves prefs between sessions.
        /// </summary>
        static Dictionary<string, object> prefs = new();
        public static string GetString(string key, string defaultValue = "") => (string)prefs.GetValueOrDefault(key, defaultValue);
        public static void SetString(string key, string value) => prefs[key] = value;
        public static int GetInt(string key, int defaultValue = 0) => (int)prefs.GetValueOrDefault(key, defaultValue);
        public static void SetInt(string key, int value) => prefs[key] = value;
    }
}

namespace UnityEngine.UI { public class Text { public string text; } }
