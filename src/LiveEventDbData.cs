/// <summary>
/// A row of the LiveEventDb table: a live event's art and captions, by id, and the kind of event (LiveEventType)
/// that shows it.
/// </summary>
public class LiveEventDbData
{
	public int id;
	public int type;
	public string bannerIconPath;   // the banner, before the language's postfix (ResPostFixDbMgr)
	public string iconSpPath;
	public string nameCapId;
	public string descCapId;
	public int atkMulGroupId;       // the card group (KaizinCardDb groupId) whose attack the event multiplies in raids
	public int atkMul;              // by this, 0 none
}
