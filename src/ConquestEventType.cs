/// <summary>
/// The kind of event met during a conquest.
/// </summary>
public enum ConquestEventType
{
	DnaCodeGet,
}
