using System.Collections.Generic;

/// <summary>
/// The DNA codes (pieces), by id or by their set, from the DnaCodeDb table (a list of
/// DnaCodeDbData rows).
/// </summary>
public class DnaCodeDbMgr
{
	private static DnaCodeDbMgr _instance;

	private List<DnaCodeDbData> _dnaCodeDbDataList = null;

	public static DnaCodeDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new DnaCodeDbMgr();
			}
			return _instance;
		}
	}

	// Null for an id that is not in the table.
	public DnaCodeDbData GetDnaCodeDbData(int dnaCodeDbId)
	{
		return GetDnaCodeDbDataList().Find(row => row.id == dnaCodeDbId);
	}

	/// <summary>
	/// The pieces of the set, by their number in it.
	/// </summary>
	public List<DnaCodeDbData> GetDnaCodeDbDataListBySet(int dnaSetDbId)
	{
		List<DnaCodeDbData> list = GetDnaCodeDbDataList().FindAll(row => row.dnaSetDbId == dnaSetDbId);
		list.Sort((a, b) => a.pieceNo.CompareTo(b.pieceNo));
		return list;
	}

	List<DnaCodeDbData> GetDnaCodeDbDataList()
	{
		if(_dnaCodeDbDataList == null) {
			_dnaCodeDbDataList = Db.Instance.GetTable<List<DnaCodeDbData>>(DbId.DnaCodeDb) ?? new List<DnaCodeDbData>();
		}
		return _dnaCodeDbDataList;
	}
}
