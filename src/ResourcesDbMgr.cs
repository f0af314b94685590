using System.Collections.Generic;

/// <summary>
/// The resource paths (textures) by name, from the ResourcesDb table: {"name": "path", ...}. A
/// name not in the table is its own path.
/// </summary>
public static class ResourcesDbMgr
{
	public static string GetPath(string name)
	{
		string path;
		Dictionary<string, string> pathDic = Db.Instance.GetTable<Dictionary<string, string>>(DbId.ResourcesDb);
		if(pathDic == null || name == null || !pathDic.TryGetValue(name, out path)) {
			return name;
		}
		return path;
	}
}
