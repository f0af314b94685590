/// <summary>
/// The slot machine that a result comes from: the conquest machine or the tactics machine.
/// </summary>
public enum SmResultType
{
	CmResult,
	TmResult,
}
