/*
 * Player-side deck that uses the normal grouping of three cards per row and takes its action
 * parameters from raid slot pattern data.
 */
using System;
using System.Collections.Generic;


/// <summary>  イベントレイダー用カイジンデッキのクラス（ベイジンボールのイベントレイダーで使用） </summary>
public class EventRaiderKaizinCardDeck : UserKaizinCardDeck
{
	public EventRaiderKaizinCardDeck(BattleScene battleScene)
		: base(battleScene)
	{
	}

	/// <summary> 初期化 </summary>
	public override void Init(List<BattleKaizinCardData> battleKaizinCardDataList, ref List<ActionCvData> buffCvDataList, int curGuts = -1, int curKzCardSetIndex = -1, int maxGuts = -1)
	{
		base.Init(battleKaizinCardDataList, ref buffCvDataList, curGuts, curKzCardSetIndex, maxGuts);
	}

	protected override void InitBehavior() {
		_behavior = new NormalKaizinCardDeckBehavior(this);
	}
	/// <summary> アクションの作成 </summary>
	public override Action MakeAction(int slotPatternDbId)
	{
		Action action = null;

		_isEvasionState = false;
		if (action != null && action._actionType == ActionType.Evade)
		{
			_isEvasionState = true;
		}

		return action;
	}

	protected override ActionParam GetActionParam(int slotPatternDbId)
	{
		// Parameters come from the raid slot pattern table rather than the tactics table that the
		// battler, raider and striker decks use.
		RaidMachSlotPatternDbData dbData = RaidMachSlotPatternDbMgr.Instance.GetRaidMachSlotPatternDbData(slotPatternDbId);
		return dbData.actionParam;
	}
}
