// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System;
using System.Collections.Generic;
using System.Threading;

namespace UnityEngine
{
	// A destroyed object compares equal to null and tests false, as in Unity.
	public class Object
	{
		static int s_nextId;

		int _instanceId;
		string _name;
		internal bool _destroyed;

		public Object()
		{
			_instanceId = Interlocked.Increment(ref s_nextId);
		}

		public virtual string name
		{
			get { return _name ?? string.Empty; }
			set { _name = value; }
		}

		public int GetInstanceID() { return _instanceId; }

		public static Object Instantiate(Object original)
		{
			return ObjectCloner.Instantiate(original, false, Vector3.zero, Quaternion.identity);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return ObjectCloner.Instantiate(original, true, position, rotation);
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			return (T)ObjectCloner.Instantiate(original, false, Vector3.zero, Quaternion.identity);
		}

		// Takes effect at the end of the current frame
		public static void Destroy(Object obj) { Lifecycle.QueueDestroy(obj); }

		public static void DestroyImmediate(Object obj) { Lifecycle.DestroyNow(obj); }
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { Lifecycle.DestroyNow(obj); }

		// There is one scene, never unloaded
		public static void DontDestroyOnLoad(Object target) { }

		// The first component (or GameObject) of that type on an active scene object
		public static Object FindObjectOfType(Type type)
		{
			Object[] found = Lifecycle.FindObjects(type, true);
			return found.Length > 0 ? found[0] : null;
		}
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }

		public static Object[] FindObjectsOfType(Type type) { return Lifecycle.FindObjects(type, false); }
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			Object[] found = FindObjectsOfType(typeof(T));
			T[] result = new T[found.Length];
			for (int i = 0; i < found.Length; i++) result[i] = (T)found[i];
			return result;
		}

		// A shallow copy with its own id, for Instantiate of plain assets
		internal Object CloneShallow()
		{
			Object copy = (Object)MemberwiseClone();
			copy._instanceId = Interlocked.Increment(ref s_nextId);
			copy._destroyed = false;
			return copy;
		}

		static bool IsAlive(Object o) { return !o._destroyed; }

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = ReferenceEquals(x, null), yNull = ReferenceEquals(y, null);
			if (xNull && yNull) return true;
			if (yNull) return !IsAlive(x);
			if (xNull) return !IsAlive(y);
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		public static implicit operator bool(Object exists) { return !ReferenceEquals(exists, null) && IsAlive(exists); }

		public override bool Equals(object other)
		{
			Object o = other as Object;
			if (ReferenceEquals(o, null) && other != null) return false;
			return this == o;
		}

		public override int GetHashCode() { return _instanceId; }

		public override string ToString() { return name + " (" + GetType().FullName + ")"; }
	}
}
