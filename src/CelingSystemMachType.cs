/// <summary>
/// The slot machines that keep ceiling counters.
/// </summary>
public enum CelingSystemMachType
{
	CONQUEST_MACH,
	TACTICS_MACH,
}
