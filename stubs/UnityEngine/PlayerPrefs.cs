// Stand-in for the Unity engine (UnityEngine.PlayerPrefs): preferences in memory, kept in PlayerPrefs.json under Application.persistentDataPath.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public sealed partial class PlayerPrefs
    {
        private static readonly object s_Lock = new object();
        private static Dictionary<string, object> s_Values;
        private static string s_LoadedFrom;

        private static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
        }

        // Read the file the first time, and again when the persistent path changed.
        private static Dictionary<string, object> Values
        {
            get
            {
                string path = FilePath;
                if (s_Values == null || s_LoadedFrom != path)
                {
                    s_Values = new Dictionary<string, object>();
                    s_LoadedFrom = path;
                    if (File.Exists(path))
                    {
                        try
                        {
                            using (JsonDocument doc = JsonDocument.Parse(File.ReadAllText(path)))
                            {
                                foreach (JsonProperty p in doc.RootElement.EnumerateObject())
                                {
                                    string type = p.Value.GetProperty("t").GetString();
                                    JsonElement v = p.Value.GetProperty("v");
                                    if (type == "int")
                                        s_Values[p.Name] = v.GetInt32();
                                    else if (type == "float")
                                        s_Values[p.Name] = v.GetSingle();
                                    else
                                        s_Values[p.Name] = v.GetString();
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Debug.LogWarning("PlayerPrefs: can't read " + path + ": " + e.Message);
                        }
                    }
                }
                return s_Values;
            }
        }

        private static void Set(string key, object value)
        {
            lock (s_Lock)
            {
                Values[key] = value;
                // Each set, delete or clear writes the file at once in this stub; Unity keeps
                // changes in memory until Save is called or the application quits.
                Save();
            }
        }

        private static T Get<T>(string key, T defaultValue)
        {
            lock (s_Lock)
            {
                object v;
                if (Values.TryGetValue(key, out v) && v is T)
                    return (T)v;
                return defaultValue;
            }
        }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public static int GetInt(string key) { return Get(key, 0); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static float GetFloat(string key, float defaultValue) { return Get(key, defaultValue); }
        public static float GetFloat(string key) { return Get(key, 0f); }
        public static void SetString(string key, string value) { Set(key, value ?? string.Empty); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }
        public static string GetString(string key) { return Get(key, string.Empty); }

        public static bool HasKey(string key)
        {
            lock (s_Lock)
                return Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            lock (s_Lock)
            {
                Values.Remove(key);
                Save();
            }
        }

        public static void DeleteAll()
        {
            lock (s_Lock)
            {
                Values.Clear();
                Save();
            }
        }

        public static void Save()
        {
            lock (s_Lock)
            {
                Dictionary<string, object> values = Values;
                string path = FilePath;
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (Utf8JsonWriter w = new Utf8JsonWriter(ms, new JsonWriterOptions { Indented = true }))
                        {
                            w.WriteStartObject();
                            foreach (KeyValuePair<string, object> kv in values)
                            {
                                w.WriteStartObject(kv.Key);
                                if (kv.Value is int)
                                {
                                    w.WriteString("t", "int");
                                    w.WriteNumber("v", (int)kv.Value);
                                }
                                else if (kv.Value is float)
                                {
                                    w.WriteString("t", "float");
                                    w.WriteNumber("v", (float)kv.Value);
                                }
                                else
                                {
                                    w.WriteString("t", "string");
                                    w.WriteString("v", (string)kv.Value);
                                }
                                w.WriteEndObject();
                            }
                            w.WriteEndObject();
                        }
                        File.WriteAllBytes(path, ms.ToArray());
                    }
                }
                catch (IOException e)
                {
                    Debug.LogWarning("PlayerPrefs: can't write " + path + ": " + e.Message);
                }
            }
        }
    }
}
