/// <summary>
/// The client logic's constants (Resources/Data/ClientLogicConstData.json).
/// </summary>
public class ClientLogicConstData
{
	public int MaxSellCardCount;    // cards a sale or a break-down takes at once
	public int RarityToWarning;     // a card of this max rarity or above asks again before it goes
}
