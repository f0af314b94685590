/// <summary>
/// The conquest machine's (missions) slot icons (CmSlotDb).
/// </summary>
public class CmSlotDbMgr : SlotDbMgr
{
	private static CmSlotDbMgr _instance;

	public static CmSlotDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new CmSlotDbMgr();
			}
			return _instance;
		}
	}

	CmSlotDbMgr() : base(DbId.CmSlotDb) { }
}
