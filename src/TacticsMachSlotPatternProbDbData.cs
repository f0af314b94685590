/// <summary>
/// A row of the tactics slot odds table (TacticsMachSlotPatternProbDb): within an odds set, a pattern's
/// weight by hand and under auto control.
/// </summary>
public class TacticsMachSlotPatternProbDbData
{
	public int id;
	public int slotPatternId;
	public float prob;
	public float autoProb;
}
