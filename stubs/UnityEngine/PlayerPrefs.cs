// Stand-in of the Unity engine (not Unity's code): PlayerPrefs kept in a JSON file, so values last from one
// run to the next. The file is named by the PLAYERPREFS environment variable, else PlayerPrefs.json in the
// working folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        class Values
        {
            public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
            public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> floats { get; set; } = new Dictionary<string, float>();
        }

        static readonly JsonSerializerOptions options = new JsonSerializerOptions
        {
            NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals,
            WriteIndented = true
        };

        static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS") ?? "PlayerPrefs.json";

        static Values Load() =>
            File.Exists(FilePath) ? JsonSerializer.Deserialize<Values>(File.ReadAllText(FilePath), options) : new Values();

        /// <summary>Stores a value under key, in place of a value of any type that the key had.</summary>
        static void Set<T>(string key, T value, Func<Values, Dictionary<string, T>> of)
        {
            Values v = Load();
            v.strings.Remove(key);
            v.ints.Remove(key);
            v.floats.Remove(key);
            of(v)[key] = value;
            File.WriteAllText(FilePath, JsonSerializer.Serialize(v, options));
        }

        static T Get<T>(string key, T defaultValue, Func<Values, Dictionary<string, T>> of) =>
            of(Load()).TryGetValue(key, out T value) ? value : defaultValue;

        public static bool HasKey(string key)
        {
            Values v = Load();
            return v.strings.ContainsKey(key) || v.ints.ContainsKey(key) || v.floats.ContainsKey(key);
        }

        public static void SetString(string key, string value) => Set(key, value, v => v.strings);

        public static void SetInt(string key, int value) => Set(key, value, v => v.ints);

        public static void SetFloat(string key, float value) => Set(key, value, v => v.floats);

        public static string GetString(string key, string defaultValue = "") => Get(key, defaultValue, v => v.strings);

        public static int GetInt(string key, int defaultValue = 0) => Get(key, defaultValue, v => v.ints);

        public static float GetFloat(string key, float defaultValue = 0) => Get(key, defaultValue, v => v.floats);
    }
}
