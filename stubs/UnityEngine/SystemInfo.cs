// Part of the Unity engine stand-in: a plain stand-in that lets the game's code run, not Unity.
using System;
using System.IO;

namespace UnityEngine
{
	public static class SystemInfo
	{
		static string s_deviceId;

		// A GUID made once and kept in device-id.txt beside PlayerPrefs' file
		public static string deviceUniqueIdentifier
		{
			get
			{
				if (s_deviceId != null) return s_deviceId;
				string dir = PlayerPrefs.Folder;
				string path = Path.Combine(dir, "device-id.txt");
				if (File.Exists(path)) s_deviceId = File.ReadAllText(path).Trim();
				if (string.IsNullOrEmpty(s_deviceId))
				{
					s_deviceId = Guid.NewGuid().ToString("N");
					Directory.CreateDirectory(dir);
					File.WriteAllText(path, s_deviceId);
				}
				return s_deviceId;
			}
		}

		public static string deviceModel { get { return "stand-in"; } }

		internal static void Reset() { s_deviceId = null; }
	}
}
