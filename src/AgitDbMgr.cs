using System.Collections.Generic;

/// <summary>
/// The agits (bases), by id, from the AgitDb table (a list of AgitDbData rows).
/// </summary>
public class AgitDbMgr
{
	private static AgitDbMgr _instance;

	private Dictionary<long, AgitDbData> _agitDbDataDic = null;

	public static AgitDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new AgitDbMgr();
			}
			return _instance;
		}
	}

	// Null for an id that is not in the table.
	public AgitDbData GetAgitDataDb(long agitDbId)
	{
		if(_agitDbDataDic == null) {
			_agitDbDataDic = new Dictionary<long, AgitDbData>();
			List<AgitDbData> rows = Db.Instance.GetTable<List<AgitDbData>>(DbId.AgitDb);
			if(rows != null) {
				foreach(AgitDbData row in rows) {
					_agitDbDataDic[row.id] = row;
				}
			}
		}

		AgitDbData agitDbData;
		_agitDbDataDic.TryGetValue(agitDbId, out agitDbData);
		return agitDbData;
	}
}
