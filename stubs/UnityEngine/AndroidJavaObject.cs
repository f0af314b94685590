// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System;

namespace UnityEngine
{
	// Java objects are the stand-in activity (AndroidActivity) and the services it hands out
	public class AndroidJavaObject : IDisposable
	{
		// What the calls reach: "activity", a service name, or the class name of a plain object
		internal readonly string _target;

		public AndroidJavaObject(string className, params object[] args) { _target = className; }

		internal AndroidJavaObject(string target, bool internalObject) { _target = target; }

		public void Call(string methodName, params object[] args) { AndroidActivity.Invoke(_target, methodName, args, typeof(void)); }
		public T Call<T>(string methodName, params object[] args) { return (T)AndroidActivity.Invoke(_target, methodName, args, typeof(T)); }

		public T GetStatic<T>(string fieldName) { return (T)AndroidActivity.GetStatic(_target, fieldName, typeof(T)); }
		public void CallStatic(string methodName, params object[] args) { AndroidActivity.Invoke(_target, methodName, args, typeof(void)); }
		public T CallStatic<T>(string methodName, params object[] args) { return (T)AndroidActivity.Invoke(_target, methodName, args, typeof(T)); }

		public void Dispose() { }
	}
}
