using System.Collections.Generic;

/// <summary>
/// The normal items, by id, from the NormalItemDb table (a list of NormalItemDbData rows).
/// </summary>
public class NormalItemDbMgr
{
	private static NormalItemDbMgr _instance;

	private Dictionary<int, NormalItemDbData> _normalItemDbDataDic = null;

	public static NormalItemDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new NormalItemDbMgr();
			}
			return _instance;
		}
	}

	// Null for an id that is not in the table.
	public NormalItemDbData GetNormalItemDbData(int normalItemDbId)
	{
		if(_normalItemDbDataDic == null) {
			_normalItemDbDataDic = new Dictionary<int, NormalItemDbData>();
			List<NormalItemDbData> rows = Db.Instance.GetTable<List<NormalItemDbData>>(DbId.NormalItemDb);
			if(rows != null) {
				foreach(NormalItemDbData row in rows) {
					_normalItemDbDataDic[row.id] = row;
				}
			}
		}

		NormalItemDbData normalItemDbData;
		_normalItemDbDataDic.TryGetValue(normalItemDbId, out normalItemDbData);
		return normalItemDbData;
	}
}
