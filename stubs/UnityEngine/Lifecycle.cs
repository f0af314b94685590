// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	// The scene and the life of its objects: Awake/OnEnable/OnDisable as objects and behaviours turn
	// on and off, Start/Update/LateUpdate for the frame loop, and Destroy at the end of the frame.
	internal static class Lifecycle
	{
		// Scene objects in creation order (prefab assets are not here)
		static readonly List<GameObject> s_objects = new List<GameObject>();
		static readonly List<Object> s_pendingDestroy = new List<Object>();
		[ThreadStatic] static GameObject s_constructingFor;

		internal static GameObject ConstructingFor { get { return s_constructingFor; } }

		internal static void Register(GameObject go) { s_objects.Add(go); }

		internal static List<GameObject> AllObjects()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject go in s_objects)
				if (!go._destroyed && !go._isAsset) list.Add(go);
			return list;
		}

		internal static List<GameObject> Roots()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject go in s_objects)
				if (!go._destroyed && !go._isAsset && go._transform._parent == null) list.Add(go);
			return list;
		}

		// The object and all below it, parents before children
		internal static List<GameObject> Subtree(GameObject root)
		{
			List<GameObject> list = new List<GameObject>();
			AddSubtree(root, list, false);
			return list;
		}

		static void AddSubtree(GameObject go, List<GameObject> list, bool activeOnly)
		{
			if (activeOnly && !go._activeSelf) return;
			list.Add(go);
			foreach (Transform child in go._transform._children) AddSubtree(child._gameObject, list, activeOnly);
		}

		// The scene's active objects, parents before children
		static List<GameObject> ActiveObjects()
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject root in Roots()) AddSubtree(root, list, true);
			return list;
		}

		internal static GameObject FindByPath(string path)
		{
			if (string.IsNullOrEmpty(path)) return null;
			bool rooted = path.StartsWith("/");
			string[] parts = path.Trim('/').Split('/');
			foreach (GameObject go in ActiveObjects())
			{
				if (go.name != parts[parts.Length - 1]) continue;
				Transform t = go._transform._parent;
				bool match = true;
				for (int i = parts.Length - 2; i >= 0 && match; i--)
				{
					if (t == null || t.name != parts[i]) match = false;
					else t = t._parent;
				}
				if (match && rooted && t != null) match = false;
				if (match) return go;
			}
			return null;
		}

		internal static Object[] FindObjects(Type type, bool firstOnly)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject go in ActiveObjects())
			{
				if (type.IsInstanceOfType(go)) found.Add(go);
				else found.AddRange(go.GetComponents(type));
				if (firstOnly && found.Count > 0) break;
			}
			return found.ToArray();
		}

		// A new component on the object, its [RequireComponent] types first; Awake/OnEnable run if the
		// object is live
		internal static Component AddComponent(GameObject go, Type type)
		{
			if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type.ContainsGenericParameters
				|| type == typeof(Component) || type == typeof(Behaviour) || type == typeof(MonoBehaviour))
			{
				Debug.LogError("AddComponent: '" + type + "' is not a component type that can be added");
				return null;
			}
			if (typeof(Transform).IsAssignableFrom(type)) return go._transform;
			foreach (RequireComponent require in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				foreach (Type required in require.Types)
				{
					if (required != null && !required.IsAbstract && ReferenceEquals(go.GetComponent(required), null))
						AddComponent(go, required);
				}
			}
			Component c = Construct(type, go);
			if (ReferenceEquals(c, null)) return null;
			go._components.Add(c);
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null) RefreshBehaviour(mb);
			return c;
		}

		// A new instance of the component type for that object (the field initialisers run)
		internal static Component Construct(Type type, GameObject go)
		{
			GameObject previous = s_constructingFor;
			s_constructingFor = go;
			try
			{
				Component c = (Component)Activator.CreateInstance(type, true);
				c._gameObject = go;
				return c;
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
				return null;
			}
			catch (Exception e)
			{
				Debug.LogError("Cannot create component " + type + ": " + e.Message);
				return null;
			}
			finally
			{
				s_constructingFor = previous;
			}
		}

		// Brings the behaviours of the object and those below it in line with their activity
		internal static void Refresh(GameObject root)
		{
			if (root._isAsset || root._destroyed) return;
			foreach (GameObject go in Subtree(root))
			{
				foreach (Component c in go._components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null) RefreshBehaviour(mb);
				}
			}
		}

		// Awake the first time the object is live, then OnEnable/OnDisable as it and the behaviour turn
		// on and off; coroutines end when the object goes inactive
		internal static void RefreshBehaviour(MonoBehaviour mb)
		{
			GameObject go = mb._gameObject;
			if (mb._destroyed || go == null || go._isAsset) return;
			if (go.IsLive)
			{
				if (!mb._awoken)
				{
					mb._awoken = true;
					UnityMessages.Call(mb, "Awake");
				}
				if (mb._destroyed) return;
				if (mb.enabled && !mb._enableNotified && go.IsLive)
				{
					mb._enableNotified = true;
					UnityMessages.Call(mb, "OnEnable");
				}
				else if (!mb.enabled && mb._enableNotified)
				{
					mb._enableNotified = false;
					UnityMessages.Call(mb, "OnDisable");
				}
			}
			else
			{
				if (mb._enableNotified)
				{
					mb._enableNotified = false;
					UnityMessages.Call(mb, "OnDisable");
				}
				Coroutine.Stop(mb, null);
			}
		}

		internal static void QueueDestroy(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj._destroyed || IsPrefabAsset(obj)) return;
			if (!s_pendingDestroy.Contains(obj)) s_pendingDestroy.Add(obj);
		}

		internal static void FlushDestroys()
		{
			for (int round = 0; round < 100 && s_pendingDestroy.Count > 0; round++)
			{
				Object[] batch = s_pendingDestroy.ToArray();
				s_pendingDestroy.Clear();
				foreach (Object obj in batch) DestroyNow(obj);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj._destroyed || IsPrefabAsset(obj)) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				DestroyGameObject(go);
				return;
			}
			if (obj is Transform)
			{
				Debug.LogError("Can't destroy the Transform component of '" + obj.name + "'; destroy the GameObject instead.");
				return;
			}
			Component c = obj as Component;
			if (c != null)
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null)
				{
					Retire(mb);
					if (mb._awoken) UnityMessages.Call(mb, "OnDestroy");
				}
				c._destroyed = true;
				if (c._gameObject != null) c._gameObject._components.Remove(c);
				return;
			}
			obj._destroyed = true;
		}

		// A loaded prefab (or a part of one) stays, as in Unity
		static bool IsPrefabAsset(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go == null && obj is Component) go = ((Component)obj)._gameObject;
			if (go == null || !go._isAsset) return false;
			Debug.LogError("Destroying assets is not permitted to avoid data loss.");
			return true;
		}

		// OnDisable for all, then OnDestroy for all that woke, then the objects are gone
		static void DestroyGameObject(GameObject root)
		{
			List<GameObject> tree = Subtree(root);
			foreach (GameObject go in tree)
				foreach (Component c in go._components.ToArray())
					if (c is MonoBehaviour) Retire((MonoBehaviour)c);
			foreach (GameObject go in tree)
			{
				foreach (Component c in go._components.ToArray())
				{
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb != null && mb._awoken && !mb._destroyed) UnityMessages.Call(mb, "OnDestroy");
					c._destroyed = true;
				}
			}
			foreach (GameObject go in tree) go._destroyed = true;
			Transform parent = root._transform._parent;
			if (parent != null) parent._children.Remove(root._transform);
			root._transform._parent = null;
			s_objects.RemoveAll(o => o._destroyed);
		}

		static void Retire(MonoBehaviour mb)
		{
			if (mb._enableNotified)
			{
				mb._enableNotified = false;
				UnityMessages.Call(mb, "OnDisable");
			}
			Coroutine.Stop(mb, null);
			InvokeScheduler.Cancel(mb, null);
		}

		static List<MonoBehaviour> LiveBehaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in ActiveObjects())
				foreach (Component c in go._components)
					if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			return list;
		}

		static bool Runs(MonoBehaviour mb)
		{
			return !mb._destroyed && mb.enabled && mb._gameObject.IsLive;
		}

		// Start once for each enabled, awake behaviour; behaviours made by a Start start in the same frame
		internal static void RunStarts()
		{
			for (int round = 0; round < 10; round++)
			{
				bool any = false;
				foreach (MonoBehaviour mb in LiveBehaviours())
				{
					if (mb._started || !mb._awoken || !Runs(mb)) continue;
					mb._started = true;
					any = true;
					IEnumerator routine = UnityMessages.Call(mb, "Start") as IEnumerator;
					if (routine != null && Runs(mb)) Coroutine.Start(mb, routine, "Start");
				}
				if (!any) break;
			}
		}

		// Update or LateUpdate on each started, enabled behaviour of an active object
		internal static void RunMessage(string message)
		{
			foreach (MonoBehaviour mb in LiveBehaviours())
				if (mb._started && Runs(mb)) UnityMessages.Call(mb, message);
		}

		// Destroys every scene object at once (OnDisable, OnDestroy) and forgets the scene
		internal static void Reset()
		{
			for (int round = 0; round < 10; round++)
			{
				List<GameObject> roots = Roots();
				if (roots.Count == 0 && s_pendingDestroy.Count == 0) break;
				foreach (GameObject root in roots) DestroyNow(root);
				FlushDestroys();
			}
			s_objects.Clear();
			s_pendingDestroy.Clear();
		}
	}
}
