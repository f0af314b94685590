// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
	// Builds a GameObject from a prefab placeholder: Resources/<path>.json whose top-level object has
	// a "prefab" key (any other JSON file is a TextAsset).
	//
	// { "prefab": {
	//     "name": "LogInUi",                   object name (default: the file's name; children: "GameObject")
	//     "active": true,                      activeSelf (default true)
	//     "layer": 0, "tag": "Untagged",       optional
	//     "localPosition": [0, 0, 0], "localScale": [1, 1, 1],   optional
	//     "components": [
	//       "LogInUiCtrl",                     a component type by name (global namespace, UnityEngine, or full name)
	//       { "type": "UILabel",
	//         "fields": {                      fields or settable properties, any access
	//           "text": "Hi",                  JSON string/number/bool/object to the member's type; enums by name;
	//                                          vectors and colours also as [x, y, z] / [r, g, b, a]
	//           "_someRef": "Child/Path",      GameObject or component field: a path from the prefab root
	//                                          ("" or "." the root, "A/B" child B of child A); a component
	//                                          field takes the component of its type on that object
	//           "_prefab": "@UI/OtherPrefab",  "@path": an asset from Resources (another placeholder, a
	//                                          TextAsset, a blank texture/material/...)
	//           "_items": ["A", "B"],          arrays and List<T> of references: a JSON array of paths
	//           "_target": null                left null (not filled with a blank child, see below)
	//         } }
	//     ],
	//     "children": [ { ...the same shape... } ]
	// } }
	//
	// After the placeholder's values are set, each serialized field (public or [SerializeField], not
	// [NonSerialized]) that the placeholder does not name is filled as Unity's deserializer leaves it:
	// a null string becomes "", a null array or List<T> empty, a null [Serializable] class a new
	// instance; a null GameObject field gets a new blank child object named after the field, and a
	// null field of a (non-abstract) component type a blank child of that name carrying that
	// component, whose own fields are filled the same way (blank children go at most 3 levels deep).
	// The result is an asset: built outside the scene, no Awake, not found by Find, until Instantiate.
	internal static class PrefabPlaceholder
	{
		const int MaxBlankDepth = 3;
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();

		sealed class Pending
		{
			public Component Component;
			public JObject Fields;
		}

		internal static bool IsPlaceholder(JToken json)
		{
			return json is JObject && ((JObject)json)["prefab"] is JObject;
		}

		// register is called with the root before any field is set, so that a placeholder may refer to itself
		internal static GameObject Build(string path, JObject json, Action<GameObject> register)
		{
			string fileName = path.Substring(path.LastIndexOf('/') + 1);
			List<Pending> pending = new List<Pending>();
			GameObject root = BuildNode((JObject)json["prefab"], null, fileName, path, pending);
			register(root);

			Dictionary<Component, HashSet<string>> named = new Dictionary<Component, HashSet<string>>();
			foreach (Pending p in pending)
			{
				HashSet<string> names;
				if (!named.TryGetValue(p.Component, out names)) named[p.Component] = names = new HashSet<string>();
				foreach (KeyValuePair<string, JToken> field in p.Fields)
				{
					names.Add(field.Key);
					SetMember(p.Component, field.Key, field.Value, root, path);
				}
			}

			foreach (GameObject go in Lifecycle.Subtree(root))
			{
				foreach (Component c in go._components.ToArray())
				{
					HashSet<string> names;
					named.TryGetValue(c, out names);
					FillBlanks(c, names, 0);
				}
			}
			return root;
		}

		static GameObject BuildNode(JObject node, GameObject parent, string defaultName, string path, List<Pending> pending)
		{
			string name = (string)node["name"] ?? defaultName;
			GameObject go = new GameObject(name, true);
			if (parent != null)
			{
				go._transform._parent = parent._transform;
				parent._transform._children.Add(go._transform);
			}
			JToken token;
			if ((token = node["active"]) != null) go._activeSelf = (bool)token;
			if ((token = node["layer"]) != null) go.layer = (int)token;
			if ((token = node["tag"]) != null) go.tag = (string)token;
			if ((token = node["localPosition"]) != null) go._transform.localPosition = (Vector3)ToValue(token, typeof(Vector3));
			if ((token = node["localScale"]) != null) go._transform.localScale = (Vector3)ToValue(token, typeof(Vector3));

			JArray components = node["components"] as JArray;
			if (components != null)
			{
				// Components that [RequireComponent] added: a later entry of that type takes them over
				List<Component> required = new List<Component>();
				foreach (JToken entry in components)
				{
					string typeName = entry.Type == JTokenType.String ? (string)entry : (string)entry["type"];
					Type type = ResolveType(typeName);
					if (type == null)
					{
						Debug.LogError("Prefab placeholder " + path + ": no component type '" + typeName + "'");
						continue;
					}
					Component c = required.Find(r => r.GetType() == type);
					if (!ReferenceEquals(c, null))
					{
						required.Remove(c);
					}
					else
					{
						List<Component> before = new List<Component>(go._components);
						c = Lifecycle.AddComponent(go, type);
						foreach (Component added in go._components)
							if (!before.Contains(added) && !ReferenceEquals(added, c)) required.Add(added);
					}
					JObject fields = entry is JObject ? ((JObject)entry)["fields"] as JObject : null;
					if (!ReferenceEquals(c, null) && fields != null) pending.Add(new Pending { Component = c, Fields = fields });
				}
			}

			JArray children = node["children"] as JArray;
			if (children != null)
				foreach (JToken child in children) BuildNode((JObject)child, go, "GameObject", path, pending);
			return go;
		}

		static void SetMember(Component c, string name, JToken value, GameObject root, string path)
		{
			for (Type t = c.GetType(); t != null && t != typeof(object); t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, Members);
				if (f != null && !f.IsInitOnly && !f.IsLiteral)
				{
					object v;
					if (TryConvert(value, f.FieldType, root, path, name, out v)) f.SetValue(c, v);
					return;
				}
				PropertyInfo p = t.GetProperty(name, Members);
				if (p != null && p.CanWrite && p.GetIndexParameters().Length == 0)
				{
					object v;
					if (TryConvert(value, p.PropertyType, root, path, name, out v)) p.SetValue(c, v);
					return;
				}
			}
			Debug.LogError("Prefab placeholder " + path + ": " + c.GetType().Name + " has no field '" + name + "'");
		}

		static bool TryConvert(JToken value, Type type, GameObject root, string path, string member, out object result)
		{
			try
			{
				result = Convert(value, type, root, path);
				return true;
			}
			catch (Exception e)
			{
				Debug.LogError("Prefab placeholder " + path + ": cannot set '" + member + "' (" + type.Name + "): " + e.Message);
				result = null;
				return false;
			}
		}

		static object Convert(JToken value, Type type, GameObject root, string path)
		{
			if (value.Type == JTokenType.Null) return type.IsValueType ? Activator.CreateInstance(type) : null;
			if (typeof(Object).IsAssignableFrom(type)) return Reference((string)value, type, root);
			if (type.IsArray && value is JArray)
			{
				Type element = type.GetElementType();
				JArray items = (JArray)value;
				Array array = Array.CreateInstance(element, items.Count);
				for (int i = 0; i < items.Count; i++) array.SetValue(Convert(items[i], element, root, path), i);
				return array;
			}
			if (Serialization.IsList(type) && value is JArray)
			{
				Type element = type.GetGenericArguments()[0];
				IList list = (IList)Activator.CreateInstance(type);
				foreach (JToken item in (JArray)value) list.Add(Convert(item, element, root, path));
				return list;
			}
			// A [Serializable] class given as an object is set field by field, so that its own references resolve
			if (value is JObject && type.IsClass && type.IsDefined(typeof(SerializableAttribute), false) && type.GetConstructor(Type.EmptyTypes) != null)
			{
				object obj = Activator.CreateInstance(type);
				foreach (KeyValuePair<string, JToken> field in (JObject)value)
				{
					FieldInfo f = type.GetField(field.Key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
					if (f == null) return ToValue(value, type);
					f.SetValue(obj, Convert(field.Value, f.FieldType, root, path));
				}
				return obj;
			}
			return ToValue(value, type);
		}

		static object ToValue(JToken value, Type type)
		{
			JArray a = value as JArray;
			if (a != null)
			{
				float F(int i) { return i < a.Count ? (float)a[i] : 0f; }
				if (type == typeof(Vector2)) return new Vector2(F(0), F(1));
				if (type == typeof(Vector3)) return new Vector3(F(0), F(1), F(2));
				if (type == typeof(Quaternion)) return Quaternion.Euler(F(0), F(1), F(2));
				if (type == typeof(Color)) return new Color(F(0), F(1), F(2), a.Count > 3 ? F(3) : 1f);
				if (type == typeof(Rect)) return new Rect(F(0), F(1), F(2), F(3));
			}
			return value.ToObject(type);
		}

		// A path from the prefab root, or "@path" for an asset from Resources
		static Object Reference(string text, Type type, GameObject root)
		{
			bool sceneType = type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type) || type == typeof(Object);
			if (text.StartsWith("@") || !sceneType)
			{
				string assetPath = text.StartsWith("@") ? text.Substring(1) : text;
				Object asset = Resources.Load(assetPath, typeof(Component).IsAssignableFrom(type) ? typeof(GameObject) : type);
				if (ReferenceEquals(asset, null)) throw new Exception("no asset '" + assetPath + "' in Resources");
				if (!typeof(Component).IsAssignableFrom(type)) return asset;
				Component c = ((GameObject)asset).GetComponent(type);
				if (ReferenceEquals(c, null)) throw new Exception("asset '" + assetPath + "' has no " + type.Name);
				return c;
			}
			GameObject go = root;
			if (text.Length > 0 && text != ".")
			{
				Transform t = root._transform.Find(text);
				if (t == null) throw new Exception("no object '" + text + "' in the prefab");
				go = t._gameObject;
			}
			if (!typeof(Component).IsAssignableFrom(type)) return go;
			Component found = go.GetComponent(type);
			if (ReferenceEquals(found, null)) throw new Exception("object '" + text + "' has no " + type.Name);
			return found;
		}

		static void FillBlanks(Component c, HashSet<string> named, int depth)
		{
			foreach (FieldInfo f in Serialization.SerializedFields(c.GetType()))
			{
				if (named != null && named.Contains(f.Name)) continue;
				Type type = f.FieldType;
				if (type.IsValueType) continue;
				if (!typeof(Object).IsAssignableFrom(type))
				{
					if (f.GetValue(c) == null) f.SetValue(c, Serialization.EmptyValue(type, 0));
					continue;
				}
				if (depth >= MaxBlankDepth || !ReferenceEquals(f.GetValue(c), null)) continue;
				if (type == typeof(GameObject))
				{
					f.SetValue(c, BlankChild(c._gameObject, f.Name));
				}
				else if (IsFillableComponent(type))
				{
					GameObject child = BlankChild(c._gameObject, f.Name);
					Component blank = Lifecycle.AddComponent(child, type);
					if (ReferenceEquals(blank, null)) continue;
					f.SetValue(c, blank);
					foreach (Component added in child._components.ToArray()) FillBlanks(added, null, depth + 1);
				}
			}
		}

		static bool IsFillableComponent(Type type)
		{
			return typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !type.IsInterface && !type.ContainsGenericParameters
				&& type != typeof(Component) && type != typeof(Behaviour) && type != typeof(MonoBehaviour);
		}

		static GameObject BlankChild(GameObject parent, string name)
		{
			GameObject go = new GameObject(name, true);
			go._transform._parent = parent._transform;
			parent._transform._children.Add(go._transform);
			return go;
		}

		// By name: UnityEngine first, then the global namespace, then a full name, in the loaded assemblies
		internal static Type ResolveType(string name)
		{
			if (string.IsNullOrEmpty(name)) return null;
			Type found;
			if (s_types.TryGetValue(name, out found)) return found;
			found = typeof(Object).Assembly.GetType("UnityEngine." + name);
			if (found == null)
			{
				List<Assembly> assemblies = LoadedAssemblies();
				foreach (Assembly a in assemblies)
				{
					found = a.GetType(name);
					if (found != null) break;
				}
			}
			if (found != null) s_types[name] = found;
			return found;
		}

		static List<Assembly> LoadedAssemblies()
		{
			List<Assembly> list = new List<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
			// The game's assembly may not be loaded yet: try those that the loaded ones refer to
			foreach (Assembly a in list.ToArray())
			{
				if (a.IsDynamic || a.FullName.StartsWith("System") || a.FullName.StartsWith("Microsoft")) continue;
				foreach (AssemblyName reference in a.GetReferencedAssemblies())
				{
					if (reference.Name.StartsWith("System") || reference.Name.StartsWith("Microsoft")) continue;
					if (list.Exists(x => x.GetName().Name == reference.Name)) continue;
					try
					{
						list.Add(Assembly.Load(reference));
					}
					catch (Exception)
					{
					}
				}
			}
			return list;
		}

	}
}
