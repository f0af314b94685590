/// <summary>
/// The line of the reels on which a pattern matched; the lines are numbered from 0, as the slot dictionaries are keyed.
/// </summary>
public enum SlotMatchLineType
{
	Top,
	Center,
	Bottom,
	Invalid,
}
