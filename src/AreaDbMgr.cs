using System.Collections.Generic;

/// <summary>
/// The areas of the missions, by id, from the AreaDb table (a list of AreaDbData rows).
/// </summary>
public class AreaDbMgr
{
	private static AreaDbMgr _instance;

	private Dictionary<int, AreaDbData> _areaDbDataDic = null;

	public static AreaDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new AreaDbMgr();
			}
			return _instance;
		}
	}

	/// <summary>
	/// False for an id that is not in the table: past the last area there is none to open.
	/// </summary>
	public bool IsExistAreaDbData(int areaDbId)
	{
		if(_areaDbDataDic == null) {
			_areaDbDataDic = new Dictionary<int, AreaDbData>();
			List<AreaDbData> rows = Db.Instance.GetTable<List<AreaDbData>>(DbId.AreaDb);
			if(rows != null) {
				foreach(AreaDbData row in rows) {
					_areaDbDataDic[row.id] = row;
				}
			}
		}

		return _areaDbDataDic.ContainsKey(areaDbId);
	}
}
