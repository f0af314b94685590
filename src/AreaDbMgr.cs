using System.Collections.Generic;

/// <summary>
/// The areas of the missions, by id, from the AreaDb table (a list of AreaDbData rows).
/// </summary>
public class AreaDbMgr
{
	private static AreaDbMgr _instance;

	private List<AreaDbData> _rows = null;

	public static AreaDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new AreaDbMgr();
			}
			return _instance;
		}
	}

	/// <summary>
	/// False for an id that is not in the table: past the last area there is none to open.
	/// </summary>
	public bool IsExistAreaDbData(int areaDbId)
	{
		return GetAreaDbDataList().Exists(row => row.id == areaDbId);
	}

	// The areas in the table's order, the order they open in.
	public List<AreaDbData> GetAreaDbDataList()
	{
		if(_rows == null) {
			_rows = Db.Instance.GetTable<List<AreaDbData>>(DbId.AreaDb) ?? new List<AreaDbData>();
		}
		return _rows;
	}

	// The area before it, whose clear opens it; null for the first.
	public AreaDbData GetPrevAreaDbData(int areaDbId)
	{
		int index = GetAreaDbDataList().FindIndex(row => row.id == areaDbId);
		return (index > 0) ? _rows[index - 1] : null;
	}
}
