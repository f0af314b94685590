using System.Collections.Generic;

/// <summary>
/// The kinds of reward (their icons), by type, from the RewardTypeDb table (a list of
/// RewardTypeDbData rows).
/// </summary>
public class RewardTypeDbMgr
{
	private static RewardTypeDbMgr _instance;

	/// <summary>
	/// The server's reward types (RewardQuantity.type): 2 an item by its def id (normal item, kaizin
	/// or parts card), 3 a costume, 4 an agit frame, 19 EC. The first commit gives no codes for the
	/// others; they take free ones.
	/// </summary>
	public enum RewardType
	{
		PokerItem = 2,
		CostumeCard = 3,
		AgitFrame = 4,
		Exp = 5,
		BattleEnergy = 6,
		UPPow = 7,
		Item = 8,
		ECPoint = 19,
	}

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

	// The icon of a reward that is not known (ResourcesDb "icn_reward_invalid")
	public string GetInvalidRewardIconPath()
	{
		return ResourcesDbMgr.GetPath("icn_reward_invalid");
	}
}
