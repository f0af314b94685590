/*
 * Player-side deck base. It builds actions from a slot pattern id, adds deck buffs, raises max
 * guts by the player's total defense and takes offense from the player. An all-out attack spends
 * one battle energy. Attack and special handling change guts before the cv data is built, so the
 * cv data carries the new guts.
 */
using System;
using System.Collections.Generic;


/// <summary> ユーザー側（味方側）カードのクラス </summary>
public abstract class UserKaizinCardDeck : BattleKaizinCardDeck
{
	public UserKaizinCardDeck(BattleScene battleScene) : base(battleScene, ActorType.User)
	{
	}

	/// <summary>
	/// バトルカイジンデッキの初期化
	/// </summary>
	public override void Init(List<BattleKaizinCardData> battleKaizinCardDataList, ref List<ActionCvData> buffCvDataList, int curGuts = -1, int curKzCardSetIndex = -1, int maxGuts = -1)
	{
		base.Init(battleKaizinCardDataList, ref buffCvDataList, curGuts, curKzCardSetIndex, maxGuts);
	}

	/// <summary>
	/// カードデッキの初期バフを作ります。
	/// </summary>
	protected override void InitDeckBuff(ref List<ActionCvData> buffCvDataList)
	{
		List<Action> buffActionList;
		MakeDeckBuffAction(out buffActionList);

		HandleDeckBuffAction(buffActionList, ref buffCvDataList);

		MakeActionBuffAction();
	}

	/// <summary>
	/// 対象AIのバトル効果ミッション条件をセットアップします。
	/// </summary>
	public override void InitBattleMissionConditionDamageAdjust(BattleMissionConditionDamageAdjust battleMissionConditionDamageAdjust)
	{
		base.InitBattleMissionConditionDamageAdjust(battleMissionConditionDamageAdjust);
	}

	/// <summary>
	/// 防御力を適用
	/// </summary>
	protected override void ApplyDefensePower()
	{
		// Max guts grow by the player's total defense, e.g. 300 with 80 defense becomes 380.
		_maxGuts += _battleScene._clientLogic._player.GetTotalDefensePower();
	}

	/// <summary>
	/// アクションの作成
	/// </summary>
	public virtual Action MakeAction(int slotPatternDbId)
	{
		Action action = null;

		// The pattern must be one of the listed cases, because the evade check below reads the
		// built action.
		TacticsMachSlotPattern slotPattern = TacticsMachSlotPatternDbMgr.GetTmSlotPattern(slotPatternDbId);

		switch (slotPattern)
		{
			// 単体通常攻撃
			case TacticsMachSlotPattern.IndivisualAction:
				action = MakeAttackAction(slotPatternDbId, 0);
				break;

			// 二枚／三枚同時スペシャル攻撃
			case TacticsMachSlotPattern.TwoSpecialAttack:
			case TacticsMachSlotPattern.ThreeSpecialAttack:
				action = MakeSpecialAction(slotPatternDbId, 0);
				break;

			// 二枚／三枚同時サーチ
			case TacticsMachSlotPattern.TwoSearch:
			case TacticsMachSlotPattern.ThreeSearch:
				action = MakeSearchAction(slotPatternDbId, 0);
				break;

			// 二枚／三枚同時補助
			case TacticsMachSlotPattern.TwoSleep:
			case TacticsMachSlotPattern.ThreeSleep:
				action = MakeSleepAction(slotPatternDbId, 0);
				break;

			// 二枚／三枚同時インターセプト
			case TacticsMachSlotPattern.TwoNormalAttack:
			case TacticsMachSlotPattern.ThreeNormalAttack:
				action = MakeSupportAction(slotPatternDbId, 0);
				break;

			// 二枚／三枚同時回避
			case TacticsMachSlotPattern.TwoProvoke:
			case TacticsMachSlotPattern.ThreeProvoke:
				action = MakeEvadeAction(slotPatternDbId, 0);
				break;

			default:
				break;
		}

		// The evasion flag is reset on every call and set only when the built action is an evade
		// action.
		_isEvasionState = false;
		if (action._actionType == ActionType.Evade)
		{
			_isEvasionState = true;
		}

		return action;
	}

	/// <summary> 全力攻撃 </summary>
	public Action MakeAllOutAttack()
	{
		int offensePower = GetOffensePower();

		List<CardAction> cardAttackActionList = new List<CardAction>();

		for (int i = 0; i < _deckKaizinCardList.Count; i++)
		{
			BattleKaizinCard battleKaizinCard = _deckKaizinCardList[i];
			// Only attack power and player offense count here, with no skill power or multiplier:
			// atk 30 with offense 20 gives 50.
			int damage = (int)Math.Floor((double)(float)battleKaizinCard.GetAtkPower()) + offensePower;
			// This follows the three-per-row grouping, so the fifth card (i = 4) gets slot 1.
			int battleSlotIndex = i % 3;

			CardAllOutAttack cardAllOutAttack = new CardAllOutAttack(i, battleSlotIndex, damage);
			cardAttackActionList.Add(cardAllOutAttack);
		}

		TargetActorType targetActorType = ClientLogicFunc.GetOpponentTargetActorType(_actorType);
		// The index is reset to the first set before the action is built, so the action records
		// set 0.
		_curKzCardSetIndex = 0;

		int allOutAttackBe = ConsumeAllOutAttackBe();

		AllOutAttack attackAction = new AllOutAttack(_actorType, targetActorType, _slotMachType, -1, cardAttackActionList, _curKzCardSetIndex, allOutAttackBe);
		return attackAction;
	}

	protected override ActionCvData HandleAttackAction(AttackAction attackAction)
	{
		// Guts change first and _curGuts is read afterwards, so the cv data shows the updated
		// value.
		int addGuts = ChangeCurGutsByState(attackAction);

		AttackActionCvData attackActionCvData = new AttackActionCvData(attackAction, addGuts, (int)_curGuts);

		return attackActionCvData;
	}

	protected override ActionCvData HandleSpecialAction(SpecialAction specialAction)
	{
		int addGuts = ChangeCurGutsByState(specialAction);

		AttackActionCvData specialActionCvData = new SpecialActionCvData(specialAction, addGuts, (int)_curGuts);

		return specialActionCvData;
	}

	// 基本攻撃力 取得
	public override int GetOffensePower()
	{
		return _battleScene._clientLogic._player.GetTotalOffensePower();
	}

	/// <summary> 全力アタック用ビットを消費 </summary>
	public override int ConsumeAllOutAttackBe()
	{
		// After the base bookkeeping, one battle energy is spent from the player, the scene is
		// told, and 1 is returned as the amount used.
		base.ConsumeAllOutAttackBe();

		// 全力アタック用ビットを消費
		_battleScene._clientLogic._player.ConsumeBattleEnergy(1);
		_battleScene.UpdateComsumedBattleEnergy(1);

		return 1;
	}
}
