// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> _components = new List<Component>();
		internal readonly Transform _transform;
		internal bool _activeSelf = true;
		// A prefab asset (or a clone being built): no frame loop, not found by Find
		internal bool _isAsset;
		string _tag = "Untagged";

		/// <summary>
		/// Any int is kept here, while Unity's layer setter takes only 0 to 31 and logs an error
		/// for anything else.
		/// </summary>
		public int layer;

		public GameObject() : this("New Game Object", false) { }
		public GameObject(string name) : this(name, false) { }
		public GameObject(string name, params Type[] components) : this(name, false)
		{
			foreach (Type type in components) AddComponent(type);
		}

		internal GameObject(string name, bool asset)
		{
			base.name = name;
			_isAsset = asset;
			_transform = new Transform(this);
			_components.Add(_transform);
			if (!asset) Lifecycle.Register(this);
		}

		public Transform transform { get { return _transform; } }
		public GameObject gameObject { get { return this; } }

		/// <summary>
		/// Any string is stored and compared here, even a tag the project does not define, which
		/// Unity rejects; null is stored as Untagged.
		/// </summary>
		public string tag { get { return _tag; } set { _tag = value ?? "Untagged"; } }
		public bool CompareTag(string tag) { return _tag == tag; }

		public bool activeSelf { get { return _activeSelf; } }

		public bool activeInHierarchy
		{
			get
			{
				// A destroyed object reads as inactive here, and SetActive on it does nothing,
				// whereas Unity throws MissingReferenceException when a destroyed GameObject is
				// used.
				if (_destroyed) return false;
				for (Transform t = _transform; t != null; t = t._parent)
					if (!t._gameObject._activeSelf) return false;
				return true;
			}
		}

		// In the scene, active in the hierarchy and not destroyed: its behaviours take part in the frame loop
		internal bool IsLive { get { return !_isAsset && activeInHierarchy; } }

		public void SetActive(bool value)
		{
			if (_activeSelf == value || _destroyed) return;
			_activeSelf = value;
			Lifecycle.Refresh(this);
		}

		// Active scene objects only, by name, or by a path of names ("Parent/Child", "/Root/Child")
		public static GameObject Find(string name) { return Lifecycle.FindByPath(name); }

		// Legacy shortcuts
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		public T GetComponent<T>()
		{
			foreach (Component c in _components)
				if (c is T) return (T)(object)c;
			return default(T);
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in _components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public Component GetComponent(string type)
		{
			foreach (Component c in _components)
				if (c.GetType().Name == type || c.GetType().FullName == type) return c;
			return null;
		}

		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			foreach (Component c in _components)
				if (c is T) list.Add((T)(object)c);
			return list.ToArray();
		}

		public Component[] GetComponents(Type type)
		{
			List<Component> list = new List<Component>();
			foreach (Component c in _components)
				if (type.IsInstanceOfType(c)) list.Add(c);
			return list.ToArray();
		}

		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive)
		{
			foreach (GameObject go in Lifecycle.Subtree(this))
			{
				if (!includeInactive && !go.activeInHierarchy) continue;
				T c = go.GetComponent<T>();
				if (c != null) return c;
			}
			return default(T);
		}

		public Component GetComponentInChildren(Type type)
		{
			foreach (GameObject go in Lifecycle.Subtree(this))
			{
				if (!go.activeInHierarchy) continue;
				Component c = go.GetComponent(type);
				if (!ReferenceEquals(c, null)) return c;
			}
			return null;
		}

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> list = new List<T>();
			foreach (GameObject go in Lifecycle.Subtree(this))
				if (includeInactive || go.activeInHierarchy) list.AddRange(go.GetComponents<T>());
			return list.ToArray();
		}

		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
		{
			List<Component> list = new List<Component>();
			foreach (GameObject go in Lifecycle.Subtree(this))
				if (includeInactive || go.activeInHierarchy) list.AddRange(go.GetComponents(type));
			return list.ToArray();
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = _transform; t != null; t = t._parent)
			{
				if (!t._gameObject.activeInHierarchy) continue;
				T c = t._gameObject.GetComponent<T>();
				if (c != null) return c;
			}
			return default(T);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		// Adds the [RequireComponent] types first; Awake and OnEnable run at once on an active scene object
		public Component AddComponent(Type type)
		{
			if (_destroyed)
			{
				Debug.LogError("AddComponent on a destroyed GameObject");
				return null;
			}
			return Lifecycle.AddComponent(this, type);
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!activeInHierarchy) return;
			bool received = UnityMessages.Send(this, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public void BroadcastMessage(string methodName) { BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string methodName, object parameter) { BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver); }
		public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }
		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
		{
			bool received = false;
			foreach (GameObject go in Lifecycle.Subtree(this))
				if (go.activeInHierarchy && UnityMessages.Send(go, methodName, parameter)) received = true;
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}
	}
}
