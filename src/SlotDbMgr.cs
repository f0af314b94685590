using System.Collections.Generic;

/// <summary>
/// A slot machine's slot icons from its table (CmSlotDbMgr, TmSlotDbMgr); null for an id or a name not in it.
/// </summary>
public class SlotDbMgr
{
	private DbId _dbId;
	private List<SlotDataDb> _rows = null;

	protected SlotDbMgr(DbId dbId)
	{
		_dbId = dbId;
	}

	List<SlotDataDb> GetRows()
	{
		if(_rows == null) {
			_rows = Db.Instance.GetTable<List<SlotDataDb>>(_dbId) ?? new List<SlotDataDb>();
		}
		return _rows;
	}

	public SlotDataDb GetSlotDataDb(int slotId)
	{
		return GetRows().Find(row => row.id == slotId);
	}

	public SlotDataDb GetSlotDataDb(string slotName)
	{
		return GetRows().Find(row => row.name == slotName);
	}
}
