/// <summary>
/// A live event that runs: its kind (LiveEventType) and its row in the LiveEventDb table (its art).
/// </summary>
public class LiveEventScrap
{
	public int type;
	public int resId;
}
