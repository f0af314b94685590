/// <summary>
/// The client logic's constants (Resources/Data/ClientLogicConstData.json).
/// </summary>
public class ClientLogicConstData
{
	public int MaxSellCardCount;    // cards a sale or a break-down takes at once
	public int RarityToWarning;     // a card of this max rarity or above asks again before it goes
	public float MaximumModeProbability;    // the chance, 0 to 1, that a mission's bonus win starts the maximum mode
	public float TwoProvokeCounterAttackValuerPer;    // the share of an evaded hit that a two-provoke counters with
	public float ThreeProvokeCounterAttackValuerPer;  // and a three-provoke
	public int DnaPlayerCountToFind;    // the strike targets that the DNA panel asks the server for
}
