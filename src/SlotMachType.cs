/// <summary>
/// The slot machine in use: the conquest machine of a mission, or the tactics machine of a battle.
/// </summary>
public enum SlotMachType
{
	ConquestMach,
	TacticsMach,
}
