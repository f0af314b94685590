/// <summary>
/// The tactics machine's (battles) slot icons (TmSlotDb).
/// </summary>
public class TmSlotDbMgr : SlotDbMgr
{
	private static TmSlotDbMgr _instance;

	public static TmSlotDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new TmSlotDbMgr();
			}
			return _instance;
		}
	}

	TmSlotDbMgr() : base(DbId.TmSlotDb) { }
}
