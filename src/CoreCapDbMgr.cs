using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The captions needed before the bundles load (version check, update and hack popups), from
/// Resources/NonBundle/CoreCapDb.json: {"id": "text", ...}. A missing id gives the id itself.
/// </summary>
public static class CoreCapDbMgr
{
	private const string CORE_CAP_DB_PATH = "NonBundle/CoreCapDb";

	private static Dictionary<string, string> _capDic = null;

	public static string GetCap(string capId)
	{
		if(_capDic == null) {
			TextAsset textAsset = RbResources.Instance.Load(CORE_CAP_DB_PATH, typeof(TextAsset), true) as TextAsset;
			if(textAsset != null) {
				_capDic = JsonFx.Json.JsonReader.Deserialize<Dictionary<string, string>>(textAsset.text);
			}
			else {
				_capDic = new Dictionary<string, string>();
			}
		}

		string cap;
		if(capId == null || !_capDic.TryGetValue(capId, out cap)) {
			return capId;
		}
		return cap;
	}
}
