/// <summary>
/// 일반 아이템[강화 재료, 퀘스트 아이템 등]의 DB Data
/// </summary>

using JsonFx.Json;

using Entity;

using UnityEngine;

/// <summary>
/// Table record holding an icon path and caption ids for name and description, not the text itself.
/// </summary>
public class ItemDbData
{
	public string iconPath;
	public string nameCapId;
	public string descCapId;
}
