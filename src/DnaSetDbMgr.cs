using System.Collections.Generic;

/// <summary>
/// The DNA sets, by id or by the item that they complete, from the DnaSetDb table (a list of
/// DnaSetDbData rows).
/// </summary>
public class DnaSetDbMgr
{
	private static DnaSetDbMgr _instance;

	private List<DnaSetDbData> _dnaSetDbDataList = null;

	public static DnaSetDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new DnaSetDbMgr();
			}
			return _instance;
		}
	}

	// Null for an id that is not in the table.
	public DnaSetDbData GetDnaSetDbData(int dnaSetDbId)
	{
		return GetDnaSetDbDataList().Find(row => row.id == dnaSetDbId);
	}

	// Null for an item that no set completes.
	public DnaSetDbData GetDnaSetDbDataByItemDbId(int itemDbId)
	{
		return GetDnaSetDbDataList().Find(row => row.itemDbId == itemDbId);
	}

	List<DnaSetDbData> GetDnaSetDbDataList()
	{
		if(_dnaSetDbDataList == null) {
			_dnaSetDbDataList = Db.Instance.GetTable<List<DnaSetDbData>>(DbId.DnaSetDb) ?? new List<DnaSetDbData>();
		}
		return _dnaSetDbDataList;
	}
}
