/// <summary>
/// The reels of a slot machine; MaxId is their count.
/// </summary>
public enum SlotId
{
	MaxId = 3,
}
