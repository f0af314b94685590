using System.Collections.Generic;

/// <summary>
/// The conquest machine's patterns from the CmSlotPatternDb table: which pattern reel stops make, by group.
/// </summary>
public class CmSlotPatternDbMgr
{
	private static CmSlotPatternDbMgr _instance;

	private List<CmSlotPatternDataDb> _rows = null;

	public static CmSlotPatternDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new CmSlotPatternDbMgr();
			}
			return _instance;
		}
	}

	public List<CmSlotPatternDataDb> GetRows()
	{
		if(_rows == null) {
			_rows = Db.Instance.GetTable<List<CmSlotPatternDataDb>>(DbId.CmSlotPatternDb) ?? new List<CmSlotPatternDataDb>();
		}
		return _rows;
	}

	// The pattern of an id; the ids mean the same pattern in every group.
	public static CmSlotPattern GetCmSlotPattern(int slotPatternId)
	{
		foreach(CmSlotPatternDataDb row in Instance.GetRows()) {
			if(row.id == slotPatternId) {
				return row.pattern;
			}
		}
		return CmSlotPattern.ThreeLoose;
	}

	// Null for an id that is not in the group.
	public CmSlotPatternDataDb GetCmSlotPatternDataDb(int grpId, int slotPatternId)
	{
		foreach(CmSlotPatternDataDb row in GetRows()) {
			if(row.grpId == grpId && row.id == slotPatternId) {
				return row;
			}
		}
		return null;
	}

	public CmSlotPatternWinType GetWinType(int grpId, int slotPatternId)
	{
		CmSlotPatternDataDb row = GetCmSlotPatternDataDb(grpId, slotPatternId);
		return (row != null) ? row.winType : CmSlotPatternWinType.Lose;
	}

	/// <summary>
	/// The pattern that the stops make: on the lines in order, the pattern of the most matching stops
	/// (matchCount of its matchSlotId, at most reelCount); a line that matches none gives the group's miss
	/// (matchCount 0). line is the line that matched, Invalid for a miss.
	/// </summary>
	public int GetMatchedSlotPatternId(int grpId, Dictionary<SlotMatchLineType, List<int>> slotIdListDict, out SlotMatchLineType line, int reelCount)
	{
		line = SlotMatchLineType.Invalid;
		CmSlotPatternDataDb best = null;
		CmSlotPatternDataDb miss = null;
		foreach(CmSlotPatternDataDb row in GetRows()) {
			if(row.grpId != grpId) {
				continue;
			}
			if(row.matchCount <= 0) {
				if(miss == null) {
					miss = row;
				}
				continue;
			}
			if(slotIdListDict == null) {
				continue;
			}
			foreach(KeyValuePair<SlotMatchLineType, List<int>> pair in slotIdListDict) {
				int count = 0;
				for(int i = 0; i < pair.Value.Count && i < reelCount; i++) {
					if(pair.Value[i] == row.matchSlotId) {
						count++;
					}
				}
				if(count >= row.matchCount && (best == null || row.matchCount > best.matchCount)) {
					best = row;
					line = pair.Key;
				}
			}
		}
		if(best != null) {
			return best.id;
		}
		return (miss != null) ? miss.id : -1;
	}

	// The stops of each line, as the view's slot data.
	public void GetSlotIdDataListDict(Dictionary<SlotMatchLineType, List<int>> slotIdListDict, Dictionary<SlotMatchLineType, List<SlotIdData>> slotIdDataListDict)
	{
		if(slotIdListDict == null) {
			return;
		}
		foreach(KeyValuePair<SlotMatchLineType, List<int>> pair in slotIdListDict) {
			List<SlotIdData> slotIdDataList = new List<SlotIdData>();
			for(int i = 0; i < pair.Value.Count; i++) {
				slotIdDataList.Add(new SlotIdData(i, pair.Value[i]));
			}
			slotIdDataListDict[pair.Key] = slotIdDataList;
		}
	}
}
