using System.Collections.Generic;

/// <summary>
/// The deck buffs by the count of same-type cards, from the DeckBuffDb table.
/// </summary>
public class DeckBuffDbMgr
{
	private static DeckBuffDbMgr _instance;

	private Dictionary<int, DeckBuffDbData> _dbDataDic = null;
	private List<DeckBuffDbData> _dbDataList = null;

	public static DeckBuffDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new DeckBuffDbMgr();
			}
			return _instance;
		}
	}

	// The row for the largest count that the given count reaches; null below the smallest.
	public DeckBuffDbData GetAvailableDeckBuffDbData(int count)
	{
		Load();
		DeckBuffDbData availableDbData = null;
		foreach(DeckBuffDbData row in _dbDataList) {
			if(row.count <= count && (availableDbData == null || row.count > availableDbData.count)) {
				availableDbData = row;
			}
		}
		return availableDbData;
	}

	void Load()
	{
		if(_dbDataDic != null) {
			return;
		}
		_dbDataDic = new Dictionary<int, DeckBuffDbData>();
		_dbDataList = Db.Instance.GetTable<List<DeckBuffDbData>>(DbId.DeckBuffDb) ?? new List<DeckBuffDbData>();
		foreach(DeckBuffDbData row in _dbDataList) {
			_dbDataDic[row.count] = row;
		}
	}
}
