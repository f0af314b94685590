/*
 * Player-side deck that uses the tactics slot machine type and the normal grouping of three cards
 * per row.
 */
using System.Collections.Generic;

/// <summary> 撃退者で使用 </summary>
public class StrikerKaizinCardDeck : UserKaizinCardDeck
{
	public StrikerKaizinCardDeck(BattleScene battleScene)
		: base(battleScene)
	{
		_slotMachType = SlotMachType.TacticsMach;
	}

	/// <summary> 初期化 </summary>
	public override void Init(List<BattleKaizinCardData> battleKaizinCardDataList, ref List<ActionCvData> buffCvDataList, int curGuts = -1, int curKzCardSetIndex = -1, int maxGuts = -1)
	{
		base.Init(battleKaizinCardDataList, ref buffCvDataList, curGuts, curKzCardSetIndex, maxGuts);
	}
	protected override void InitBehavior() {
		_behavior = new NormalKaizinCardDeckBehavior(this);
	}
	protected override ActionParam GetActionParam(int slotPatternDbId)
	{
		// The action parameters are read from the tactics slot pattern entry for the given id.
		TacticsMachSlotPatternDbData dbData = TacticsMachSlotPatternDbMgr.Instance.GetTmSlotPatternDataDb(slotPatternDbId);
		return dbData.actionParam;
	}
}
