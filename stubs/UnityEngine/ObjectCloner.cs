// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	// Object.Instantiate: copies a whole hierarchy into the scene. Each component is a new instance
	// of its type (its field initialisers run) given the original's serialized fields; references to
	// objects inside the copied hierarchy go to their copies. Awake/OnEnable run on the copy's active
	// objects once every field of the hierarchy is set.
	internal static class ObjectCloner
	{
		internal static Object Instantiate(Object original, bool placed, Vector3 position, Quaternion rotation)
		{
			if (ReferenceEquals(original, null) || original._destroyed)
				throw new ArgumentException("The Object you want to instantiate is null.");

			GameObject source = original as GameObject;
			Component sourceComponent = original as Component;
			if (sourceComponent != null) source = sourceComponent.gameObject;
			if (source == null) return CloneAsset(original);

			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			GameObject clone = CloneTree(source, null, map, pairs);
			clone.name = source.name + "(Clone)";
			foreach (KeyValuePair<Component, Component> pair in pairs)
				Serialization.CopyFields(pair.Key, pair.Value, map);

			Transform t = clone._transform;
			if (placed)
			{
				t.localPosition = position;
				t.localRotation = rotation;
			}
			else
			{
				t.localPosition = source._transform.position;
				t.localRotation = source._transform.rotation;
			}

			foreach (GameObject go in Lifecycle.Subtree(clone))
			{
				go._isAsset = false;
				Lifecycle.Register(go);
			}
			Lifecycle.Refresh(clone);

			return sourceComponent != null ? map[sourceComponent] : clone;
		}

		// Builds the copy's objects and components, outside the scene for now
		static GameObject CloneTree(GameObject source, GameObject parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			GameObject go = new GameObject(source.name, true);
			go._activeSelf = source._activeSelf;
			go.layer = source.layer;
			go.tag = source.tag;
			map[source] = go;
			map[source._transform] = go._transform;

			Transform t = go._transform;
			t.localPosition = source._transform.localPosition;
			t.localRotation = source._transform.localRotation;
			t.localScale = source._transform.localScale;
			if (parent != null)
			{
				t._parent = parent._transform;
				parent._transform._children.Add(t);
			}

			foreach (Component c in source._components)
			{
				if (c is Transform || c._destroyed) continue;
				Component copy = Lifecycle.Construct(c.GetType(), go);
				if (ReferenceEquals(copy, null)) continue;
				go._components.Add(copy);
				map[c] = copy;
				pairs.Add(new KeyValuePair<Component, Component>(c, copy));
			}

			foreach (Transform child in source._transform._children)
				CloneTree(child._gameObject, go, map, pairs);
			return go;
		}

		// Assets other than objects (materials, textures, ...): a copy of the asset
		static Object CloneAsset(Object original)
		{
			Material material = original as Material;
			Object copy = material != null ? new Material(material) : original.CloneShallow();
			copy.name = original.name + "(Clone)";
			return copy;
		}
	}
}
