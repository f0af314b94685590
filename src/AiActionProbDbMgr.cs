using System.Collections.Generic;

/// <summary>
/// The weights of the enemy AI's actions by turn, from the AiActionProbDb table.
/// </summary>
public class AiActionProbDbMgr
{
	private static AiActionProbDbMgr _instance;

	private Dictionary<int, AiActionProbDbData> _dbDataDic = null;
	private List<AiActionProbDbData> _dbDataList = null;

	public static AiActionProbDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new AiActionProbDbMgr();
			}
			return _instance;
		}
	}

	// The weight of the row with the latest turn that the given turn reaches; 0 if there is none.
	public float GetProb(int aiActionProbDbId, int turn)
	{
		Load();
		AiActionProbDbData availableDbData = null;
		foreach(AiActionProbDbData row in _dbDataList) {
			if(row.id == aiActionProbDbId && row.turn <= turn && (availableDbData == null || row.turn > availableDbData.turn)) {
				availableDbData = row;
			}
		}
		return (availableDbData != null) ? availableDbData.prob : 0f;
	}

	void Load()
	{
		if(_dbDataDic != null) {
			return;
		}
		_dbDataDic = new Dictionary<int, AiActionProbDbData>();
		_dbDataList = Db.Instance.GetTable<List<AiActionProbDbData>>(DbId.AiActionProbDb) ?? new List<AiActionProbDbData>();
		foreach(AiActionProbDbData row in _dbDataList) {
			_dbDataDic[row.id] = row;
		}
	}
}
