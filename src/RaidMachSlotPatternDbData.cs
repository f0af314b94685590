/// <summary>
/// A row of the raid slot pattern table (RaidMachSlotPatternDb), the event raid's own numbers for the tactics
/// patterns: the same shape as the tactics table's rows.
/// </summary>
public class RaidMachSlotPatternDbData : TacticsMachSlotPatternDbData
{
}
