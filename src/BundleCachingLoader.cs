using System;
using UnityEngine;

/// <summary>
/// The asset bundle loader, which also watches how long the app was asleep in the background.
/// No bundles are shipped (GameOption._useBundle is false): the resources load through Resources, so there is
/// nothing to download, preload or unload.
/// </summary>
public class BundleCachingLoader : MonoBehaviour
{
    public class BundleInfo
    {
        public AssetBundle bundle;
    }

    private static BundleCachingLoader _instance;

    public static BundleCachingLoader Instance
    {
        get
        {
            if (_instance == null)
            {
                GameObject go = new GameObject("BundleCachingLoader");
                DontDestroyOnLoad(go);
                _instance = go.AddComponent<BundleCachingLoader>();
            }
            return _instance;
        }
    }

    /// <summary>
    /// After a sleep longer than this, the session is stale and the app is quit at the next event.
    /// </summary>
    public float _sleepTimeLimitSec = 1800f;

    private bool _isPaused = false;
    private DateTime _pausedTime;
    private double _lastSleepSec = 0;

    /// <summary>
    /// With no bundle to fetch, the resources count as loaded at once and the boot goes on.
    /// </summary>
    public void DownloadStart(int bundleVersion, string bundleUrl)
    {
        RbResources.Instance.bundleLoaded = true;
    }

    public BundleInfo GetBundleInfo(string name)
    {
        return null;
    }

    public void PreloadBundles()
    {
    }

    public void BundleUnload()
    {
    }

    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            _isPaused = true;
            _pausedTime = DateTime.UtcNow;
        }
        else if (_isPaused)
        {
            _isPaused = false;
            _lastSleepSec = (DateTime.UtcNow - _pausedTime).TotalSeconds;
        }
    }

    /// <summary>
    /// Quits the app when its last sleep lasted longer than the limit; the check is made once per sleep.
    /// </summary>
    public void CheckSleepTimeLimitSec()
    {
        if (_lastSleepSec > _sleepTimeLimitSec)
        {
            _lastSleepSec = 0;
            Debug.Log("BundleCachingLoader: asleep longer than " + _sleepTimeLimitSec + " sec; quitting");
            Application.Quit();
        }
    }
}
