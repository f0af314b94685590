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
	public int ExpPerBE;                // the exp that each battle energy spent in a PvP battle gives
	public System.Collections.Generic.List<float> StartTotalRankingList;   // the ranks that the world board's sort starts from
	public System.Collections.Generic.List<float> StartGroupRankingList;   // and the group board's
	public int BattleMissionMaxEnterCount;  // the battle missions that a player may enter a day
	public int BattleMissionContinueEc;     // the EC that a battle mission's continue costs
	public int BattleMissionRewardAgainEc;  // and its second reward spin
	public int InvenExtensionMoney;     // the money that a kaizin-card room extension costs
	public int InvenExtensionEc;        // or the EC
	public int InvenExtensionSize;      // the room that it adds
	public int TacticsMachSlotPatternProbId;    // the odds set (TacticsMachSlotPatternProbDb) that the battles' tactics draws take
}
