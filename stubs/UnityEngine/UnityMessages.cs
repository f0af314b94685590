// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	// Finds message methods by name, whatever their access, taking the most derived declaration, and
	// calls them; an exception is logged and the caller goes on, as in Unity.
	internal static class UnityMessages
	{
		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		static readonly Dictionary<(Type, string), MethodInfo> s_plain = new Dictionary<(Type, string), MethodInfo>();
		static readonly Dictionary<(Type, string, Type), MethodInfo> s_message = new Dictionary<(Type, string, Type), MethodInfo>();

		// The parameterless method of that name
		internal static MethodInfo FindPlain(Type type, string name)
		{
			MethodInfo found;
			if (s_plain.TryGetValue((type, name), out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(Declared))
				{
					if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == 0)
					{
						found = m;
						break;
					}
				}
			}
			s_plain[(type, name)] = found;
			return found;
		}

		// For SendMessage: a method taking the argument, or taking nothing (preferred when there is no argument)
		internal static MethodInfo FindForMessage(Type type, string name, object arg)
		{
			Type argType = arg == null ? null : arg.GetType();
			MethodInfo found;
			if (s_message.TryGetValue((type, name, argType), out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
			{
				MethodInfo none = null, one = null;
				foreach (MethodInfo m in t.GetMethods(Declared))
				{
					if (m.Name != name || m.IsGenericMethodDefinition) continue;
					ParameterInfo[] ps = m.GetParameters();
					if (ps.Length == 0) none = none ?? m;
					else if (ps.Length == 1 && one == null)
					{
						Type p = ps[0].ParameterType;
						if (arg == null ? true : p.IsInstanceOfType(arg)) one = m;
					}
				}
				found = arg != null ? (one ?? none) : (none ?? one);
			}
			s_message[(type, name, argType)] = found;
			return found;
		}

		// Calls the parameterless message method if the behaviour has one; returns what it returned
		internal static object Call(MonoBehaviour mb, string name)
		{
			MethodInfo m = FindPlain(mb.GetType(), name);
			if (m == null) return null;
			return Invoke(m, mb, null);
		}

		// Calls the method of that name on each behaviour of the object; true if any had one
		internal static bool Send(GameObject go, string name, object arg)
		{
			bool received = false;
			foreach (Component c in go._components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb._destroyed) continue;
				MethodInfo m = FindForMessage(mb.GetType(), name, arg);
				if (m == null) continue;
				received = true;
				object[] args = null;
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 1)
				{
					Type p = ps[0].ParameterType;
					args = new object[] { arg ?? (p.IsValueType ? Activator.CreateInstance(p) : null) };
				}
				Invoke(m, mb, args);
			}
			return received;
		}

		internal static object Invoke(MethodInfo m, object target, object[] args)
		{
			try
			{
				return m.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException ?? e);
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
			return null;
		}
	}
}
