// Stand-in for Unity's static services (Time, Screen, Input, PlayerPrefs, Application) and the
// RequireComponent attribute: only the members the game's scripts use. Host.cs sets them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        /// <summary>
        /// Every frame lasts a fixed sixtieth of a second in this stub, where Unity measures the
        /// real frame time.
        /// </summary>
        public static float unscaledDeltaTime => 1f / 60f;
        public static float deltaTime => unscaledDeltaTime * timeScale;
    }

    public static class Screen
    {
        public static int width => Host.constructing ? throw new InvalidOperationException("Screen.width is not readable while a component is constructed; read it in Awake or Start") : 1080;
        public static int height => Host.constructing ? throw new InvalidOperationException("Screen.height is not readable while a component is constructed; read it in Awake or Start") : 1920;
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        internal static bool held, wasHeld;
        internal static KeyCode pressedKey;

        public static Vector3 mousePosition { get; internal set; }
        public static bool GetMouseButtonDown(int button) => button == 0 && held && !wasHeld;
        public static bool GetMouseButtonUp(int button) => button == 0 && !held && wasHeld;
        public static bool GetKeyDown(KeyCode key) => key == pressedKey;
    }

    /// <summary>Saved preferences, kept in memory for the process.</summary>
    public static class PlayerPrefs
    {
        internal static SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);

        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) { values[key] = value; }
        public static float GetFloat(string key, float defaultValue) => values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static bool HasKey(string key) => values.ContainsKey(key);
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>The level is loaded at the end of the frame.</summary>
        public static void LoadLevel(int index) { Host.pendingLevel = index; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The required types are ignored here, so AddComponent adds nothing extra, unlike Unity,
        /// which adds each required component too.
        /// </summary>
        public RequireComponent(Type type) { }
        public RequireComponent(Type type, Type type2) { }
    }
}
