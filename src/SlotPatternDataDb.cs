/// <summary>
/// A slot pattern's row as a slot machine stops on it: the slot icon that its match shows.
/// </summary>
public class SlotPatternDataDb
{
	public int matchSlotId;
}
