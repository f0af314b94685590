/*
 * Serializable records of where bundled resources live. Each BundleResourceData maps a resource
 * name and type to a bundle file name and version. ResourceTableBundle is a component that stores
 * these records together with their keys and the loader's bundle info list.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class BundleResourceData
{
	public BundleResourceData( string resourceName, string resourceType, string bundleFileName, int bundleVersion )
	{
		_resourceName = resourceName;
		_resourceType = resourceType;
		_bundleFileName = bundleFileName;
		_bundleVersion = bundleVersion;
	}
	
	public string _resourceName;
	public string _resourceType;
	public string _bundleFileName;
	public int _bundleVersion;
}


public class ResourceTableBundle : MonoBehaviour 
{
	public List<string> _bundleResourceKeys;
	public List<BundleResourceData> _bundleResourceTable;
	
	public List<BundleCachingLoader.BundleInfo> _bundleInfoList;
}
