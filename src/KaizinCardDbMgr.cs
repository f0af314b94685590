using System.Collections.Generic;

/// <summary>
/// The kaizin cards, by id, from the KaizinCardDb table (a list of KaizinCardDbData rows).
/// </summary>
public class KaizinCardDbMgr
{
	private static KaizinCardDbMgr _instance;

	private Dictionary<int, KaizinCardDbData> _kaizinCardDbDataDic = null;

	public static KaizinCardDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new KaizinCardDbMgr();
			}
			return _instance;
		}
	}

	/// <summary>
	/// The card's level from its extensions and the cal it has: one level each calPerLv, up to
	/// maxLv plus one a extension; 1 for an id that is not in the table.
	/// </summary>
	public static int GetCurLv(int kaizinCardDbId, int extLv, long accCal)
	{
		KaizinCardDbData kaizinCardDbData = Instance.GetKaizinCardDbData(kaizinCardDbId);
		if(kaizinCardDbData == null) {
			return 1;
		}
		long lv = 1 + accCal / System.Math.Max(1, kaizinCardDbData.calPerLv);
		return (int)System.Math.Min(lv, kaizinCardDbData.maxLv + extLv);
	}

	/// <summary>
	/// The card's attack and guts at its level; 0 for an id that is not in the table.
	/// </summary>
	public static int GetAttackPower(int kaizinCardDbId, int extLv, long accCal)
	{
		KaizinCardDbData kaizinCardDbData = Instance.GetKaizinCardDbData(kaizinCardDbId);
		if(kaizinCardDbData == null) {
			return 0;
		}
		return kaizinCardDbData.atk + kaizinCardDbData.atkPerLv * (GetCurLv(kaizinCardDbId, extLv, accCal) - 1);
	}

	public static int GetGuts(int kaizinCardDbId, int extLv, long accCal)
	{
		KaizinCardDbData kaizinCardDbData = Instance.GetKaizinCardDbData(kaizinCardDbId);
		if(kaizinCardDbData == null) {
			return 0;
		}
		return kaizinCardDbData.guts + kaizinCardDbData.gutsPerLv * (GetCurLv(kaizinCardDbId, extLv, accCal) - 1);
	}

	/// <summary>
	/// What the card sells for at its level; 0 for an id that is not in the table.
	/// </summary>
	public static int GetSellPriceIncludeLv(int kaizinCardDbId, int extLv, long accCal)
	{
		KaizinCardDbData kaizinCardDbData = Instance.GetKaizinCardDbData(kaizinCardDbId);
		if(kaizinCardDbData == null) {
			return 0;
		}
		return kaizinCardDbData.sellPrice + kaizinCardDbData.sellPricePerLv * (GetCurLv(kaizinCardDbId, extLv, accCal) - 1);
	}

	/// <summary>
	/// The rarity of a card's rarityType code (KaizinCardDbData.rarityType).
	/// </summary>
	public static RarityType GetKaizinCardRarity(int rarityType)
	{
		return (RarityType)rarityType;
	}

	// Null for an id that is not in the table.
	public KaizinCardDbData GetKaizinCardDbData(int kaizinCardDbId)
	{
		if(_kaizinCardDbDataDic == null) {
			_kaizinCardDbDataDic = new Dictionary<int, KaizinCardDbData>();
			List<KaizinCardDbData> rows = Db.Instance.GetTable<List<KaizinCardDbData>>(DbId.KaizinCardDb);
			if(rows != null) {
				foreach(KaizinCardDbData row in rows) {
					_kaizinCardDbDataDic[row.id] = row;
				}
			}
		}

		KaizinCardDbData kaizinCardDbData;
		_kaizinCardDbDataDic.TryGetValue(kaizinCardDbId, out kaizinCardDbData);
		return kaizinCardDbData;
	}
}
