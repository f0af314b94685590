/// <summary>
/// The mode of the mission's slot machine.
/// </summary>
public enum SmModeType
{
	Invalid,
	NewNormal,
}
