using System.Collections.Generic;

/// <summary>
/// The tutorials' rewards, by id, from the TutorialRewardDb table (a list of TutorialRewardDbData
/// rows).
/// </summary>
public class TutorialRewardDbMgr
{
	private static TutorialRewardDbMgr _instance;

	private Dictionary<int, TutorialRewardDbData> _tutorialRewardDbDataDic = null;

	public static TutorialRewardDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new TutorialRewardDbMgr();
			}
			return _instance;
		}
	}

	// Null for an id that is not in the table.
	public TutorialRewardDbData GetTutorialDataDb(int tutorialRewardDbId)
	{
		if(_tutorialRewardDbDataDic == null) {
			_tutorialRewardDbDataDic = new Dictionary<int, TutorialRewardDbData>();
			List<TutorialRewardDbData> rows = Db.Instance.GetTable<List<TutorialRewardDbData>>(DbId.TutorialRewardDb);
			if(rows != null) {
				foreach(TutorialRewardDbData row in rows) {
					_tutorialRewardDbDataDic[row.id] = row;
				}
			}
		}

		TutorialRewardDbData tutorialRewardDbData;
		_tutorialRewardDbDataDic.TryGetValue(tutorialRewardDbId, out tutorialRewardDbData);
		return tutorialRewardDbData;
	}
}
