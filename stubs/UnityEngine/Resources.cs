// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
	// Loads from the Resources folder (Root): a TextAsset from <path>.json, .txt or .bytes; a GameObject
	// from a prefab placeholder (<path>.json with a "prefab" key, see PrefabPlaceholder); a
	// ScriptableObject from <path>.json (its fields); art (textures, materials, sounds, shaders, fonts)
	// is never shipped: a blank object of the type asked for, named after the path. Anything else that
	// is absent: null, as in Unity. An asset is loaded once and kept.
	public static class Resources
	{
		static string s_root;
		static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

		// Stand-in only: the Resources folder (default: "Resources" beside the program)
		public static string Root
		{
			get { return s_root ?? Path.Combine(AppContext.BaseDirectory, "Resources"); }
			set { s_root = value; s_cache.Clear(); }
		}

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		public static Object Load(string path, Type systemTypeInstance)
		{
			Type type = systemTypeInstance ?? typeof(Object);
			if (string.IsNullOrEmpty(path)) return null;
			path = path.Replace('\\', '/').Trim('/');
			bool wantsObject = type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);

			if (IsArt(type))
				return Cached(path + "|" + type.FullName, () => Blank(path, type));

			string json = FindFile(path, ".json");
			if (json != null)
			{
				JToken data = ReadJson(json);
				if (data == null) return null;
				if (PrefabPlaceholder.IsPlaceholder(data))
				{
					if (!wantsObject && type != typeof(Object)) return null;
					GameObject prefab = s_cache.TryGetValue(path + "|prefab", out Object cached) ? (GameObject)cached
						: PrefabPlaceholder.Build(path, (JObject)data, go => s_cache[path + "|prefab"] = go);
					return typeof(Component).IsAssignableFrom(type) ? prefab.GetComponent(type) : prefab;
				}
				if (typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract)
					return Cached(path + "|" + type.FullName, () => LoadScriptable(path, json, type));
				if (type == typeof(TextAsset) || type == typeof(Object))
					return Cached(path + "|text", () => LoadText(path, json));
				return null;
			}
			if (type != typeof(TextAsset) && type != typeof(Object)) return null;
			string text = FindFile(path, ".txt") ?? FindFile(path, ".bytes");
			if (text == null) return null;
			return Cached(path + "|text", () => LoadText(path, text));
		}

		// Assets stay loaded while the program runs
		public static void UnloadUnusedAssets() { }

		internal static void Reset() { s_cache.Clear(); }

		static bool IsArt(Type type)
		{
			return typeof(Object).IsAssignableFrom(type) && !type.IsAbstract && type != typeof(Object) && type != typeof(GameObject)
				&& !typeof(Component).IsAssignableFrom(type) && !typeof(TextAsset).IsAssignableFrom(type)
				&& !typeof(ScriptableObject).IsAssignableFrom(type) && !typeof(AssetBundle).IsAssignableFrom(type);
		}

		static Object Cached(string key, Func<Object> load)
		{
			Object asset;
			if (s_cache.TryGetValue(key, out asset)) return asset;
			asset = load();
			if (!ReferenceEquals(asset, null)) s_cache[key] = asset;
			return asset;
		}

		static string FileName(string path) { return path.Substring(path.LastIndexOf('/') + 1); }

		static Object Blank(string path, Type type)
		{
			Object asset = (Object)Activator.CreateInstance(type, true);
			asset.name = FileName(path);
			return asset;
		}

		static Object LoadText(string path, string file)
		{
			byte[] bytes = File.ReadAllBytes(file);
			string text;
			using (StreamReader reader = new StreamReader(new MemoryStream(bytes), true)) text = reader.ReadToEnd();
			return new TextAsset(FileName(path), text, bytes);
		}

		static Object LoadScriptable(string path, string file, Type type)
		{
			ScriptableObject asset = ScriptableObject.CreateInstance(type);
			JsonConvert.PopulateObject(File.ReadAllText(file), asset);
			asset.name = FileName(path);
			return asset;
		}

		static JToken ReadJson(string file)
		{
			try
			{
				return JToken.Parse(File.ReadAllText(file));
			}
			catch (Exception e)
			{
				Debug.LogError("Resources: cannot read " + file + ": " + e.Message);
				return null;
			}
		}

		// The file of that path and extension; Unity's paths ignore case, so a different case also matches
		static string FindFile(string path, string extension)
		{
			string root = Root;
			string exact = Path.Combine(root, path + extension);
			if (File.Exists(exact)) return exact;
			if (!Directory.Exists(root)) return null;
			string current = root;
			string[] parts = (path + extension).Split('/');
			for (int i = 0; i < parts.Length; i++)
			{
				bool last = i == parts.Length - 1;
				string next = null;
				foreach (string entry in last ? Directory.GetFiles(current) : Directory.GetDirectories(current))
				{
					if (string.Equals(Path.GetFileName(entry), parts[i], StringComparison.OrdinalIgnoreCase))
					{
						next = entry;
						break;
					}
				}
				if (next == null) return null;
				current = next;
			}
			return current;
		}
	}
}
