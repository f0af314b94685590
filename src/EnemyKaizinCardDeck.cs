/*
 * Opponent deck that only ever makes a normal attack with its current card set. It adds no deck
 * buffs and no defense, uses an offense power of 0, and credits reward coins when it handles a
 * search action.
 */
using System;
using System.Collections.Generic;


/// <summary> 敵用カイジンデッキのクラス（クエスト、ビギナーズ、リーグで使用） </summary>
public class EnemyKaizinCardDeck : OpponentKaizinCardDeck
{
	public EnemyKaizinCardDeck(BattleScene battleScene)
		:	base(battleScene)
	{
	}

	/// <summary> 初期化 </summary>
	public override void Init(List<BattleKaizinCardData> battleKaizinCardDataList, ref List<ActionCvData> buffCvDataList, int curGuts = -1, int curKzCardSetIndex = -1, int maxGuts = -1)
	{
		base.Init(battleKaizinCardDataList, ref buffCvDataList, curGuts, curKzCardSetIndex, maxGuts);
	}

	/// <summary> デッキバフ初期化 </summary>
	protected override void InitDeckBuff(ref List<ActionCvData> buffCvDataList)
	{
	}

	/// <summary> 防御力を適用 </summary>
	protected override void ApplyDefensePower()
	{
	}

	/// <summary> アクションの作成 </summary>
	public override Action MakeAction()
	{
		Action action = MakeAttackEnemyAction();
		return action;
	}

	/// <summary> 通常攻撃アクションを作成 </summary>
	public AttackEnemyAction MakeAttackEnemyAction()
	{
		int offensePower = GetOffensePower();

		List<CardAction> cardAttackActionList;
		// A multiplier of 1 and offense 0 make each card's damage its attack plus skill power plus
		// _calcSkillAtk, e.g. 12 + 3 + 5 = 20.
		_curBattleKaizinCardSet.GetCardAttackActionList(1f, offensePower, _calcSkillAtk, out cardAttackActionList);

		TargetActorType targetActorType = ClientLogicFunc.GetOpponentTargetActorType(_actorType);
		AttackEnemyAction attackAction = new AttackEnemyAction(_actorType, targetActorType, cardAttackActionList);

		return attackAction;
	}

	protected override ActionCvData HandleSearchAction(SearchAction searchAction)
	{
		// Coins are added to the battle reward before the base handler runs.
		_battleScene._battleRewardData.AddRewardCoin(searchAction._coin);

		var searchActionCvData = base.HandleSearchAction(searchAction);

		return searchActionCvData;
	}

	/// <summary> 攻撃力 取得 </summary>
	public override int GetOffensePower()
	{
		return 0;
	}
}
