/// <summary>
/// The kaizin card levels. A card's levels are on its own row (KaizinCardDb: maxLv, calPerLv), so a
/// levelKaizinDbId is the card's id.
/// </summary>
public class LevelKaizinDbMgr
{
	private static LevelKaizinDbMgr _instance;

	public static LevelKaizinDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new LevelKaizinDbMgr();
			}
			return _instance;
		}
	}

	public static int GetCurLv(int levelKaizinDbId, int extLv, long accCal)
	{
		return KaizinCardDbMgr.GetCurLv(levelKaizinDbId, extLv, accCal);
	}

	// Each extension adds one level.
	public LevelKaizinDbData GetLevelKaizinDbData(int levelKaizinDbId, int extLv)
	{
		KaizinCardDbData kaizinCardDbData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(levelKaizinDbId) ?? new KaizinCardDbData();
		return new LevelKaizinDbData { maxLv = kaizinCardDbData.maxLv + extLv };
	}
}
