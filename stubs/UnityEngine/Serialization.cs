// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	// Unity's rules of which fields a component keeps (public or [SerializeField], not static,
	// readonly or [NonSerialized], of a type Unity can store), used by Instantiate and the prefab
	// placeholders.
	internal static class Serialization
	{
		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		const int MaxDepth = 7;

		static readonly Dictionary<Type, FieldInfo[]> s_fields = new Dictionary<Type, FieldInfo[]>();

		internal static FieldInfo[] SerializedFields(Type type)
		{
			FieldInfo[] fields;
			if (s_fields.TryGetValue(type, out fields)) return fields;
			List<FieldInfo> list = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(Declared))
				{
					if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
					if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
					if (!IsSerializable(f.FieldType)) continue;
					list.Add(f);
				}
			}
			fields = list.ToArray();
			s_fields[type] = fields;
			return fields;
		}

		internal static bool IsSerializable(Type t)
		{
			if (t.IsPrimitive || t.IsEnum || t == typeof(string)) return true;
			if (typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return t.GetArrayRank() == 1 && IsElement(t.GetElementType());
			if (IsList(t)) return IsElement(t.GetGenericArguments()[0]);
			if (t.IsValueType && t.Namespace == "UnityEngine") return true;
			return IsSerializableClass(t) || (t.IsValueType && IsCustom(t));
		}

		static bool IsElement(Type t) { return !t.IsArray && !IsList(t) && IsSerializable(t); }

		internal static bool IsList(Type t) { return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>); }

		// A [Serializable] class of the game's (or of the stand-in), stored by value inside its owner
		internal static bool IsSerializableClass(Type t)
		{
			return t.IsClass && IsCustom(t) && !typeof(Object).IsAssignableFrom(t) && !typeof(Delegate).IsAssignableFrom(t);
		}

		static bool IsCustom(Type t)
		{
			return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsAbstract && !t.IsGenericType
				&& (t.Namespace == null || !t.Namespace.StartsWith("System"));
		}

		// Copies the serialized fields of one component onto another, references to objects in the map
		// going to their copies
		internal static void CopyFields(object source, object target, IDictionary<Object, Object> map)
		{
			foreach (FieldInfo f in SerializedFields(source.GetType()))
				f.SetValue(target, Copy(f.GetValue(source), f.FieldType, map, 0));
		}

		// A copy as Unity's serializer makes it: null strings, arrays and lists come back empty, and a
		// null [Serializable] class comes back as a new instance
		static object Copy(object value, Type type, IDictionary<Object, Object> map, int depth)
		{
			if (typeof(Object).IsAssignableFrom(type))
			{
				Object o = value as Object;
				if (ReferenceEquals(o, null)) return null;
				Object mapped;
				return map != null && map.TryGetValue(o, out mapped) ? mapped : o;
			}
			if (value == null) return depth < MaxDepth ? EmptyValue(type, depth) : null;
			if (type.IsValueType || type == typeof(string)) return value;
			if (type.IsArray)
			{
				Array source = (Array)value;
				Type element = type.GetElementType();
				Array copy = Array.CreateInstance(element, source.Length);
				for (int i = 0; i < source.Length; i++) copy.SetValue(Copy(source.GetValue(i), element, map, depth + 1), i);
				return copy;
			}
			if (IsList(type))
			{
				Type element = type.GetGenericArguments()[0];
				IList copy = (IList)Activator.CreateInstance(type);
				foreach (object item in (IList)value) copy.Add(Copy(item, element, map, depth + 1));
				return copy;
			}
			if (depth >= MaxDepth) return null;
			object instance = CreateInstance(value.GetType());
			if (instance == null) return value;
			foreach (FieldInfo f in SerializedFields(value.GetType()))
				f.SetValue(instance, Copy(f.GetValue(value), f.FieldType, map, depth + 1));
			return instance;
		}

		// What Unity's deserializer leaves in a serialized field that held null (null for object references)
		internal static object EmptyValue(Type type, int depth)
		{
			if (type == typeof(string)) return string.Empty;
			if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
			if (IsList(type)) return Activator.CreateInstance(type);
			if (IsSerializableClass(type) && depth < MaxDepth)
			{
				object instance = CreateInstance(type);
				if (instance != null) FillEmpty(instance, depth + 1);
				return instance;
			}
			return null;
		}

		// Fills the null strings, arrays, lists and [Serializable] classes among the object's serialized fields
		internal static void FillEmpty(object target, int depth)
		{
			foreach (FieldInfo f in SerializedFields(target.GetType()))
			{
				if (typeof(Object).IsAssignableFrom(f.FieldType) || f.FieldType.IsValueType) continue;
				if (f.GetValue(target) == null) f.SetValue(target, EmptyValue(f.FieldType, depth));
			}
		}

		static object CreateInstance(Type type)
		{
			try
			{
				return Activator.CreateInstance(type, true);
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
