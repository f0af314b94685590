using System.Collections.Generic;

/// <summary>
/// The kinds of reward (their icons), by type, from the RewardTypeDb table (a list of
/// RewardTypeDbData rows).
/// </summary>
public class RewardTypeDbMgr
{
	private static RewardTypeDbMgr _instance;

	private Dictionary<int, RewardTypeDbData> _rewardTypeDbDataDic = null;

	public static RewardTypeDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new RewardTypeDbMgr();
			}
			return _instance;
		}
	}

	// Null for a type that is not in the table.
	public RewardTypeDbData GetRewardTypeDataDb(int rewardType)
	{
		if(_rewardTypeDbDataDic == null) {
			_rewardTypeDbDataDic = new Dictionary<int, RewardTypeDbData>();
			List<RewardTypeDbData> rows = Db.Instance.GetTable<List<RewardTypeDbData>>(DbId.RewardTypeDb);
			if(rows != null) {
				foreach(RewardTypeDbData row in rows) {
					_rewardTypeDbDataDic[row.id] = row;
				}
			}
		}

		RewardTypeDbData rewardTypeDbData;
		_rewardTypeDbDataDic.TryGetValue(rewardType, out rewardTypeDbData);
		return rewardTypeDbData;
	}
}
