using System.Collections.Generic;

/// <summary>
/// The leaders' aides, by id (the leader's), from the AideDb table (a list of AideDbData rows).
/// </summary>
public class AideDbMgr
{
	private static AideDbMgr _instance;

	private Dictionary<int, AideDbData> _aideDbDataDic = null;

	public static AideDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new AideDbMgr();
			}
			return _instance;
		}
	}

	/// <summary>
	/// The aide of the leader of that kaizin type (LeaderDb: leader 1 is Super, 2 Mechanic, 3 Occult).
	/// </summary>
	public AideDbData GetAideDataDb(KaizinType kaizinType)
	{
		return GetAideDataDb((int)kaizinType);
	}

	// Null for an id that is not in the table.
	public AideDbData GetAideDataDb(int aideDbId)
	{
		if(_aideDbDataDic == null) {
			_aideDbDataDic = new Dictionary<int, AideDbData>();
			List<AideDbData> rows = Db.Instance.GetTable<List<AideDbData>>(DbId.AideDb);
			if(rows != null) {
				foreach(AideDbData row in rows) {
					_aideDbDataDic[row.id] = row;
				}
			}
		}

		AideDbData aideDbData;
		_aideDbDataDic.TryGetValue(aideDbId, out aideDbData);
		return aideDbData;
	}
}
