using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Debug settings and the log file.
/// </summary>
public static class RbDebug
{
	private const string SETTING_PATH = "NonBundle/RbDebugSetting";
	private const string LOG_FILE_NAME = "RbDebugLog.txt";

	public static bool _isSceneTest = false;

	private static RbDebugSetting _loadedSetting = null;

	/// <summary>
	/// Loaded on first use; without the settings file every switch keeps its default.
	/// </summary>
	public static RbDebugSetting _setting
	{
		get {
			if(_loadedSetting == null) {
				TextAsset textAsset = RbResources.Instance.Load(SETTING_PATH, typeof(TextAsset), true) as TextAsset;
				if(textAsset != null) {
					_loadedSetting = JsonFx.Json.JsonReader.Deserialize<RbDebugSetting>(textAsset.text);
				}
				else {
					_loadedSetting = new RbDebugSetting();
				}
			}
			return _loadedSetting;
		}
	}

	/// <summary>
	/// Appends the message, and the stack trace if there is one, to RbDebugLog.txt in the
	/// application's data folder.
	/// </summary>
	public static void PrintUnityLogToFile(string logString, string stackTrace)
	{
		string path = Path.Combine(Application.persistentDataPath, LOG_FILE_NAME);
		using(StreamWriter writer = File.AppendText(path)) {
			writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + logString);
			if(!string.IsNullOrEmpty(stackTrace)) {
				writer.WriteLine(stackTrace);
			}
		}
	}
}
