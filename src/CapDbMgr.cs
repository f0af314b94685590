using System.Collections.Generic;

/// <summary>
/// The captions (the game's texts), by id, from the CapDb table: {"id": "text", ...}. Arguments
/// go into the text's {0}, {1}... A missing id gives the id itself.
/// </summary>
public static class CapDbMgr
{
	public static string GetCap(string capId, params object[] args)
	{
		string cap;
		Dictionary<string, string> capDic = Db.Instance.GetTable<Dictionary<string, string>>(DbId.CapDb);
		if(capDic == null || capId == null || !capDic.TryGetValue(capId, out cap)) {
			return capId;
		}
		if(args != null && args.Length > 0) {
			return string.Format(cap, args);
		}
		return cap;
	}
}
