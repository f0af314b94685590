/// <summary>
/// A row of the deck buff table (DeckBuffDb): from how many same-type cards it holds, and its ratios.
/// </summary>
public class DeckBuffDbData
{
	public int count;
	public float _gutsAdjustRatio;
	public float _periodBuffRatio;
}
