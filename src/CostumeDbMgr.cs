using System.Collections.Generic;

/// <summary>
/// The costumes, by costume and leader, from the CostumeDb table (a list of CostumeDbData rows).
/// </summary>
public class CostumeDbMgr
{
	private static CostumeDbMgr _instance;

	private Dictionary<KeyValuePair<long, long>, CostumeDbData> _costumeDbDataDic = null;

	public static CostumeDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new CostumeDbMgr();
			}
			return _instance;
		}
	}

	// Null for a costume and leader that is not in the table.
	public CostumeDbData GetCostumeDbData(long costumeDbId, long leaderId)
	{
		if(_costumeDbDataDic == null) {
			_costumeDbDataDic = new Dictionary<KeyValuePair<long, long>, CostumeDbData>();
			List<CostumeDbData> rows = Db.Instance.GetTable<List<CostumeDbData>>(DbId.CostumeDb);
			if(rows != null) {
				foreach(CostumeDbData row in rows) {
					_costumeDbDataDic[new KeyValuePair<long, long>(row.id, row.leaderId)] = row;
				}
			}
		}

		CostumeDbData costumeDbData;
		_costumeDbDataDic.TryGetValue(new KeyValuePair<long, long>(costumeDbId, leaderId), out costumeDbData);
		return costumeDbData;
	}
}
