using System.Collections.Generic;

/// <summary>
/// The raid slot patterns, by id.
/// </summary>
public class RaidMachSlotPatternDbMgr
{
	private static RaidMachSlotPatternDbMgr _instance;

	public static RaidMachSlotPatternDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new RaidMachSlotPatternDbMgr();
			}
			return _instance;
		}
	}

	// Null for an id that is not in the table.
	public RaidMachSlotPatternDbData GetRaidMachSlotPatternDbData(int slotPatternDbId)
	{
		List<RaidMachSlotPatternDbData> rows = Db.Instance.GetTable<List<RaidMachSlotPatternDbData>>(DbId.RaidMachSlotPatternDb) ?? new List<RaidMachSlotPatternDbData>();
		return rows.Find(row => row.id == slotPatternDbId);
	}
}
