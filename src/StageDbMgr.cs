using System.Collections.Generic;

/// <summary>
/// The stages, by id (a mission id / 1000), from the StageDb table (a list of StageDbData rows).
/// </summary>
public class StageDbMgr
{
	private static StageDbMgr _instance;

	private Dictionary<int, StageDbData> _stageDbDataDic = null;

	public static StageDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new StageDbMgr();
			}
			return _instance;
		}
	}

	// Null for an id that is not in the table.
	public StageDbData GetStageDbData(int stageDbId)
	{
		if(_stageDbDataDic == null) {
			_stageDbDataDic = new Dictionary<int, StageDbData>();
			List<StageDbData> rows = Db.Instance.GetTable<List<StageDbData>>(DbId.StageDb);
			if(rows != null) {
				foreach(StageDbData row in rows) {
					_stageDbDataDic[row.id] = row;
				}
			}
		}

		StageDbData stageDbData;
		_stageDbDataDic.TryGetValue(stageDbId, out stageDbData);
		return stageDbData;
	}
}
