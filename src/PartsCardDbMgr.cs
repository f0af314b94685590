using System.Collections.Generic;

/// <summary>
/// The parts cards, by id, from the PartsCardDb table (a list of PartsCardDataDb rows).
/// </summary>
public class PartsCardDbMgr
{
	private static PartsCardDbMgr _instance;

	private Dictionary<int, PartsCardDataDb> _partsCardDataDbDic = null;

	public static PartsCardDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new PartsCardDbMgr();
			}
			return _instance;
		}
	}

	// Null for an id that is not in the table.
	public PartsCardDataDb GetPartsCardDataDb(int partsCardDbId)
	{
		if(_partsCardDataDbDic == null) {
			_partsCardDataDbDic = new Dictionary<int, PartsCardDataDb>();
			List<PartsCardDataDb> rows = Db.Instance.GetTable<List<PartsCardDataDb>>(DbId.PartsCardDb);
			if(rows != null) {
				foreach(PartsCardDataDb row in rows) {
					_partsCardDataDbDic[row.id] = row;
				}
			}
		}

		PartsCardDataDb partsCardDataDb;
		_partsCardDataDbDic.TryGetValue(partsCardDbId, out partsCardDataDb);
		return partsCardDataDb;
	}
}
