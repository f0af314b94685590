/// <summary>
/// A row of the LiveEventDb table: a live event's art, by id, and the kind of event (LiveEventType)
/// that shows it.
/// </summary>
public class LiveEventDbData
{
	public int id;
	public int type;
	public string bannerIconPath;   // the banner, before the language's postfix (ResPostFixDbMgr)
}
