/// <summary>
/// The kinds of live event that the battles look for.
/// </summary>
public enum EventType
{
	None,
	ExplorerCollection,
}
