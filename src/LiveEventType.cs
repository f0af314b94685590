/// <summary>
/// The kinds of live event that the server runs (PlayerStatus.liveEvents).
/// </summary>
public enum LiveEventType
{
	None = 0,
	Collection = 1,
	Collect = Collection,
	Invitation = 2,
}
