/*
 * Loads Unity assets either from Resources or from asset bundles held by a BundleCachingLoader,
 * through a lazily created singleton. Init supplies the loader and the bundle flag. PostInit needs
 * that loader in order to preload bundles. Load then picks its source on each call.
 */
using UnityEngine;
using System.Collections.Generic;

public class RbResources
{
	Dictionary<string, UIFont> _fontList;
	Dictionary<string, Shader> _shaderList;
	public BundleCachingLoader _bundleCachingLoader;
	private bool _useBundle = false;

	static RbResources instance;
	private bool _bundleLoaded = false;

	public bool bundleLoaded 
	{ 
		set { _bundleLoaded = value; } 
		get { return _bundleLoaded; } 
	}

	public bool useBundle
	{
		get { return _useBundle; }
	}

	public static RbResources Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new RbResources ();
			}
			return instance;
		}
	}

	public void Init(BundleCachingLoader bundleCachingLoader, bool useBundle)
	{
		_bundleCachingLoader = bundleCachingLoader;
		_useBundle = useBundle;
	}
	public void PostInit()
	{
		_bundleCachingLoader.PreloadBundles ();
	}
	public Object Load(string path, System.Type type, 
		bool forcedNonBundle = false)
	{

		Object loadObj = null;
		// Falls back to Resources in three cases: no loader was given, the global game option
		// turns bundles off, or the caller forces it. The useBundle flag set by Init is not
		// consulted here.
		if (_bundleCachingLoader == null || !GameOption.Instance._useBundle || forcedNonBundle)
		{
			if (type == null)
				loadObj = Resources.Load (path);
			else
				loadObj = Resources.Load(path, type);
		} 
		else
		{
			// Bundle lookups use only the last path segment, split on either slash, so
			// Ui/Icons/star becomes star. Two assets with the same name in different folders
			// therefore map to the same bundle key.
			if (path.Contains ("/"))
			{
				var sp = new char[]{ '\\', '/'};
				var splitStr = path.Split (sp);
				path = splitStr [splitStr.Length-1];
			}

			var bundleInfo = _bundleCachingLoader.GetBundleInfo (path);

			if (type == null)
				loadObj = bundleInfo.bundle.Load (path);
			else
				loadObj = bundleInfo.bundle.Load (path, type);
		}
		
		return loadObj;
	}

	public Object LoadFromNonBundle(string path, System.Type type = null)
	{
		// The NonBundle/ prefix means these assets are always read from Resources, whatever the
		// bundle settings are.
		path = "NonBundle/" + path;
		if (type == null)
			return  Resources.Load(path);
		else
			return Resources.Load(path, type);

	}

	/// <summary>
	/// Unloads bundles first, then lets Unity drop assets that nothing references any more.
	/// </summary>
	public void UnloadUnusedAssets(){
		Instance._bundleCachingLoader.BundleUnload ();
		Resources.UnloadUnusedAssets ();
	}
}
