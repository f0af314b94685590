/*
 * Base for computer-controlled decks. It sets the opponent actor type and the tactics slot type,
 * uses the normal card grouping, and keeps a turn counter for subclasses.
 */
using System;


/// <summary> 対戦相手の情報を持つクラス </summary>
public abstract class OpponentKaizinCardDeck : BattleKaizinCardDeck
{
	protected int _curTurn;

	public OpponentKaizinCardDeck(BattleScene battleScene)
		:	base(battleScene, ActorType.Opponent)
	{
		_slotMachType = SlotMachType.TacticsMach;
	}

	/// <summary> 初期化 </summary>
	public override void Init(System.Collections.Generic.List<BattleKaizinCardData> battleKaizinCardDataList, ref System.Collections.Generic.List<ActionCvData> buffCvDataList, int curGuts = -1, int curKzCardSetIndex = -1, int maxGuts = -1)
	{
		base.Init(battleKaizinCardDataList, ref buffCvDataList, curGuts, curKzCardSetIndex, maxGuts);
	}

	protected override void InitBehavior()
	{
		_behavior = new NormalKaizinCardDeckBehavior(this);
	}


	/// <summary> ターン数を１足す </summary>
	protected void AddTurn()
	{
		// The counter starts at 0, so a subclass that calls this first in MakeAction reads turn 1
		// on its first action.
		_curTurn++;
	}

	/// <summary> アクションの作成 </summary>
	public abstract Action MakeAction();
}
