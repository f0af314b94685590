using System.Collections.Generic;

/// <summary>
/// The kaizin types, and their names and sprites from the KaizinTypeDb table.
/// </summary>
public class KaizinTypeDbMgr
{
	private static KaizinTypeDbMgr _instance;

	private List<KaizinTypeDataDb> _kaizinTypeDataDbList = null;

	public static KaizinTypeDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new KaizinTypeDbMgr();
			}
			return _instance;
		}
	}

	// Null for a type that is not in the table (None).
	public KaizinTypeDataDb GetKaizinTypeDataDb(int kaizinType)
	{
		if(_kaizinTypeDataDbList == null) {
			_kaizinTypeDataDbList = Db.Instance.GetTable<List<KaizinTypeDataDb>>(DbId.KaizinTypeDb) ?? new List<KaizinTypeDataDb>();
		}
		return _kaizinTypeDataDbList.Find(row => row.id == kaizinType);
	}

	/// <summary>
	/// The type that the server sends as an int; one that no type has is InvalidType.
	/// </summary>
	public static KaizinType GetKaizinType(int kaizinTypeInt)
	{
		if (System.Enum.IsDefined(typeof(KaizinType), kaizinTypeInt))
		{
			return (KaizinType)kaizinTypeInt;
		}
		return KaizinType.InvalidType;
	}
}
