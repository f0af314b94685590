// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System;

namespace UnityEngine
{
	// There are no bundles here: a bundle's assets are looked up by name in the Resources folder
	public sealed class AssetBundle : Object
	{
		public Object mainAsset { get { return null; } }

		public Object Load(string name) { return Resources.Load(name); }
		public Object Load(string name, Type type) { return Resources.Load(name, type); }
		public void Unload(bool unloadAllLoadedObjects) { }
	}
}
