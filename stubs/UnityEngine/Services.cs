// Stand-in for the Unity engine's services (UnityEngine): time, input, screen, application, log, random,
// blank assets, the sound device's print, canvas groups, saved preferences and Resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime => Player.frame_step;
        public static float time => Player.frame * Player.frame_step;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static bool multiTouchEnabled { get; set; } = true;

        /// <summary>
        /// True for one frame after the host presses the key.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        public static void press(KeyCode key) => pressed.Add(key);

        internal static void begin_frame()
        {
            down.Clear();
            down.UnionWith(pressed);
            pressed.Clear();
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

    public static class Application
    {
        /// <summary>
        /// Set by Quit; the host stops when it sees it.
        /// </summary>
        public static bool quit_called { get; internal set; }

        public static void Quit() => quit_called = true;

        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// The maximum is excluded.
        /// </summary>
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    // Missing art and sound are blank placeholders: named objects with no content.
    public class Sprite : Object { }

    public class Font : Object { }

    public class AudioClip : Object { }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }

        public string text { get; }
    }

    /// <summary>
    /// The sound device's stand-in: it prints the clip's name.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip.name);
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class MultilineAttribute : Attribute { }

    /// <summary>
    /// Kept in memory, loaded from and saved to PlayerPrefs.json beside the program. Other stand-ins keep
    /// their keys in the same store.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> store_;

        static string path => Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");

        internal static Dictionary<string, object> store => store_ ??= load();

        public static int GetInt(string key, int defaultValue = 0) => store.TryGetValue(key, out object v) && v is int i ? i : defaultValue;

        public static void SetInt(string key, int value) => store[key] = value;

        public static void DeleteAll() => store.Clear();

        public static void Save() => File.WriteAllText(path, JsonSerializer.Serialize(store));

        static Dictionary<string, object> load()
        {
            Dictionary<string, object> loaded = new Dictionary<string, object>();
            if (!File.Exists(path)) return loaded;
            using JsonDocument document = JsonDocument.Parse(File.ReadAllText(path));
            foreach (JsonProperty p in document.RootElement.EnumerateObject())
                loaded[p.Name] = p.Value.ValueKind == JsonValueKind.Number ? p.Value.GetInt32() : p.Value.GetString();
            return loaded;
        }
    }

    /// <summary>
    /// Loads from the folder Resources beside the program: a GameObject prefab from NAME.json (component type
    /// name -> its serialized fields), named NAME, or a TextAsset from NAME.txt; null when there is none.
    /// </summary>
    public static class Resources
    {
        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (systemTypeInstance == typeof(TextAsset))
                return File.Exists(file + ".txt") ? new TextAsset(File.ReadAllText(file + ".txt")) { name = path } : null;
            if (systemTypeInstance != typeof(GameObject) || path == "" || !File.Exists(file + ".json")) return null;
            GameObject prefab = new GameObject(path, false);
            JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
            using JsonDocument document = JsonDocument.Parse(File.ReadAllText(file + ".json"));
            foreach (JsonProperty c in document.RootElement.EnumerateObject())
            {
                Type type = typeof(Resources).Assembly.GetType(c.Name);
                Component component = prefab.AddComponent(type);
                foreach (JsonProperty f in c.Value.EnumerateObject())
                    type.GetField(f.Name).SetValue(component, f.Value.Deserialize(type.GetField(f.Name).FieldType, options));
            }
            return prefab;
        }
    }
}
