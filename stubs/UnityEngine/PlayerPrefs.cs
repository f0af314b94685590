// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
	// Kept in prefs.json in the folder that UNITY_PREFS_DIR names (default: <local app data>/game-prefs).
	// Read on first use, written on each Set and on Save.
	public static class PlayerPrefs
	{
		const string FileName = "prefs.json";
		static Dictionary<string, object> s_values;

		// Stand-in only: the folder of the prefs file (and of SystemInfo's device id)
		public static string Folder
		{
			get
			{
				string dir = Environment.GetEnvironmentVariable("UNITY_PREFS_DIR");
				if (!string.IsNullOrEmpty(dir)) return dir;
				return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "game-prefs");
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}
		public static float GetFloat(string key, float defaultValue = 0f)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
		}
		public static string GetString(string key, string defaultValue = "")
		{
			object v;
			return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
		}
		public static bool HasKey(string key) { return Values.ContainsKey(key); }

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value ?? ""); }
		public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
		public static void DeleteAll() { Values.Clear(); Save(); }

		public static void Save()
		{
			JObject json = new JObject();
			foreach (KeyValuePair<string, object> pair in Values)
			{
				if (pair.Value is int) json[pair.Key] = (int)pair.Value;
				else if (pair.Value is float) json[pair.Key] = (double)(float)pair.Value;
				else json[pair.Key] = (string)pair.Value;
			}
			string dir = Folder;
			Directory.CreateDirectory(dir);
			string path = Path.Combine(dir, FileName);
			File.WriteAllText(path + ".tmp", json.ToString(Formatting.Indented));
			File.Move(path + ".tmp", path, true);
		}

		static void Set(string key, object value)
		{
			Values[key] = value;
			Save();
		}

		static Dictionary<string, object> Values
		{
			get
			{
				if (s_values == null) s_values = Read();
				return s_values;
			}
		}

		static Dictionary<string, object> Read()
		{
			Dictionary<string, object> values = new Dictionary<string, object>();
			string path = Path.Combine(Folder, FileName);
			if (!File.Exists(path)) return values;
			try
			{
				foreach (KeyValuePair<string, JToken> pair in JObject.Parse(File.ReadAllText(path)))
				{
					switch (pair.Value.Type)
					{
						case JTokenType.Integer: values[pair.Key] = pair.Value.Value<int>(); break;
						case JTokenType.Float: values[pair.Key] = pair.Value.Value<float>(); break;
						default: values[pair.Key] = pair.Value.ToString(); break;
					}
				}
			}
			catch (Exception e)
			{
				Debug.LogWarning("PlayerPrefs: cannot read " + path + ": " + e.Message);
			}
			return values;
		}

		// Forgets the values read; the next call reads the file again (of the folder set then)
		internal static void Reset() { s_values = null; }
	}
}
