using System.Collections.Generic;

/// <summary>
/// The rarities, by a card's rarityType, from the RarityDb table (a list of RarityDbData rows).
/// </summary>
public class RarityDbMgr
{
	private static RarityDbMgr _instance;

	private Dictionary<int, RarityDbData> _rarityDbDataDic = null;

	public static RarityDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new RarityDbMgr();
			}
			return _instance;
		}
	}

	public static RarityType GetRarity(int rarityDbId)
	{
		return (RarityType)rarityDbId;
	}

	public static string GetSpName(int rarityType)
	{
		return Instance.GetRarityDbData(rarityType).spName;
	}

	// A blank row for a rarity that is not in the table.
	public RarityDbData GetRarityDbData(int rarityType)
	{
		if(_rarityDbDataDic == null) {
			_rarityDbDataDic = new Dictionary<int, RarityDbData>();
			List<RarityDbData> rows = Db.Instance.GetTable<List<RarityDbData>>(DbId.RarityDb);
			if(rows != null) {
				foreach(RarityDbData row in rows) {
					_rarityDbDataDic[row.id] = row;
				}
			}
		}

		RarityDbData rarityDbData;
		if(!_rarityDbDataDic.TryGetValue(rarityType, out rarityDbData)) {
			rarityDbData = new RarityDbData { id = rarityType };
		}
		return rarityDbData;
	}
}
