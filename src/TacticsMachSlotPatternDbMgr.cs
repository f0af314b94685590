using System.Collections.Generic;

/// <summary>
/// The tactics slot patterns, by id, and the odds sets that draw them.
/// </summary>
public class TacticsMachSlotPatternDbMgr
{
	private static TacticsMachSlotPatternDbMgr _instance;

	private List<TacticsMachSlotPatternDbData> _dbDataList = null;

	public static TacticsMachSlotPatternDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new TacticsMachSlotPatternDbMgr();
			}
			return _instance;
		}
	}

	// Null for an id that is not in the table.
	public TacticsMachSlotPatternDbData GetTmSlotPatternDataDb(int slotPatternDbId)
	{
		return GetRows().Find(row => row.id == slotPatternDbId);
	}

	// The tactics patterns have no groups: the row of the id, whatever the group.
	public SlotPatternDataDb GetSlotPatternDataDb(int grpId, int slotPatternDbId)
	{
		return GetTmSlotPatternDataDb(slotPatternDbId);
	}

	// InvalidPattern for an id that is not in the table.
	public static TacticsMachSlotPattern GetTmSlotPattern(int slotPatternDbId)
	{
		TacticsMachSlotPatternDbData dbData = Instance.GetTmSlotPatternDataDb(slotPatternDbId);
		return (dbData != null) ? dbData.pattern : TacticsMachSlotPattern.InvalidPattern;
	}

	// The first row of the pattern; -1 if there is none.
	public static int GetTmSlotPatternId(TacticsMachSlotPattern tmSlotPattern)
	{
		foreach(TacticsMachSlotPatternDbData row in Instance.GetRows()) {
			if(row.pattern == tmSlotPattern) {
				return row.id;
			}
		}
		return -1;
	}

	// Draws a pattern from the odds set by its weights (the auto weights under auto control).
	public int GetRandomSlotPatternId(int slotPatternProbId, bool isAuto)
	{
		List<TacticsMachSlotPatternProbDbData> rows = Db.Instance.GetTable<List<TacticsMachSlotPatternProbDbData>>(DbId.TacticsMachSlotPatternProbDb);
		List<int> slotPatternIdList = new List<int>();
		List<float> accProbList = new List<float>();
		float probSum = 0f;
		foreach(TacticsMachSlotPatternProbDbData row in rows) {
			if(row.id != slotPatternProbId) {
				continue;
			}
			probSum += isAuto ? row.autoProb : row.prob;
			slotPatternIdList.Add(row.slotPatternId);
			accProbList.Add(probSum);
		}
		int index = ClientCommonFunc.GetRandomIndex(accProbList);
		return (index >= 0) ? slotPatternIdList[index] : GetTmSlotPatternId(TacticsMachSlotPattern.IndivisualAction);
	}

	// The slots that the no-match pattern (IndivisualAction) stops on.
	public void GetNoMatchSlotIdList(List<int> slotIdList)
	{
		foreach(TacticsMachSlotPatternDbData row in GetRows()) {
			if(row.pattern == TacticsMachSlotPattern.IndivisualAction) {
				slotIdList.Add(row.matchSlotId);
			}
		}
	}

	List<TacticsMachSlotPatternDbData> GetRows()
	{
		if(_dbDataList == null) {
			_dbDataList = Db.Instance.GetTable<List<TacticsMachSlotPatternDbData>>(DbId.TacticsMachSlotPatternDb) ?? new List<TacticsMachSlotPatternDbData>();
		}
		return _dbDataList;
	}
}
