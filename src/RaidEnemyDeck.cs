/*
 * Opponent deck for raid battles whose turn actions come from AI data. Each MakeAction advances
 * the turn and looks up the AI of the first deck card. It accumulates that AI's action
 * probabilities for the turn, draws one, and builds an attack, special or recovery action from the
 * current card set. There are no deck buffs or defense, offense is 0, and search coins go to the
 * raid scene's rewards.
 */
using System;
using System.Collections.Generic;

/// <summary> レイド用カイジンデッキのクラス </summary>
public class RaidEnemyDeck : OpponentKaizinCardDeck
{
	public RaidEnemyDeck(RaidBattleScene battleScene)
		:	base(battleScene)
	{
	}

	/// <summary> 初期化 </summary>
	public override void Init(List<BattleKaizinCardData> battleKaizinCardDataList, ref List<ActionCvData> buffCvDataList, int curGuts = -1, int curKzCardSetIndex = -1, int maxGuts = -1)
	{
		base.Init(battleKaizinCardDataList, ref buffCvDataList, curGuts, curKzCardSetIndex, maxGuts);
	}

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
		// Incrementing before the lookup means the first action uses turn 1, since the counter
		// begins at 0.
		AddTurn();

		Action action = null;

		// The first card alone selects the AI, so at least one card must be in the deck.
		BattleKaizinCard battleKaizinCard = _deckKaizinCardList[0];
		EnemyDbData enemyDbData = EnemyDbMgr.Instance.GetEnemyDbData(battleKaizinCard._battleKaizinCardData._id);
		HeroAiDbData heroAiDbData = HeroAiDbMgr.Instance.GetHeroAiDbData(enemyDbData.ai);

		List<float> heroActionProbList = new List<float>();
		float aiActionProbSum = 0f;

		// Probabilities are accumulated, e.g. 50, 25, 25 become 50, 75, 100, one entry per action
		// in table order.
		foreach (HeroActionDbData aiActionDbData in heroAiDbData._heroActionDbDataList)
		{
			aiActionProbSum += AiActionProbDbMgr.Instance.GetProb(aiActionDbData._aiActionProbDbId, _curTurn);
			heroActionProbList.Add(aiActionProbSum);
		}

		// 抽選
		int heroActionIndex = ClientCommonFunc.GetRandomIndex(heroActionProbList);
		// The drawn index selects the action and is also stored in the special and recovery
		// actions.
		HeroActionDbData heroActionDbData = heroAiDbData._heroActionDbDataList[heroActionIndex];

		switch (heroActionDbData._heroActionType)
		{
			case ActionType.Attack:
				action = MakeAttackEnemyAction();
				break;

			case ActionType.Special:
				// The entry must be a SpecialHeroActionDbData for its multiplier and attack type
				// id to be read.
				var specialHeroActionDbData = heroActionDbData as SpecialHeroActionDbData;
				action = MakeSpecialEnemyAction(enemyDbData.ai, heroActionIndex, specialHeroActionDbData);
				break;

			case ActionType.Recovery:
				var recoveryHeroActionDbData = heroActionDbData as RecoveryHeroActionDbData;
				action = MakeRecoveryEnemyAction(enemyDbData.ai, heroActionIndex, recoveryHeroActionDbData);
				break;
		}

		// The result is null if the drawn action type is none of attack, special or recovery.
		return action;
	}

	/// <summary> 通常攻撃アクションを作成 </summary>
	public AttackEnemyAction MakeAttackEnemyAction()
	{
		int offensePower = GetOffensePower();

		List<CardAction> cardAttackActionList;
		// Offense 0 and a multiplier of 1 leave each card's damage as attack plus skill power plus
		// _calcSkillAtk.
		_curBattleKaizinCardSet.GetCardAttackActionList(1f, offensePower, _calcSkillAtk, out cardAttackActionList);

		TargetActorType targetActorType = ClientLogicFunc.GetOpponentTargetActorType(_actorType);
		AttackEnemyAction attackAction = new AttackEnemyAction(_actorType, targetActorType, cardAttackActionList);

		return attackAction;
	}

	/// <summary> スペシャル攻撃アクションを作成 </summary>
	public SpecialEnemyAction MakeSpecialEnemyAction(int heroAiDbId, int heroActionIndex, SpecialHeroActionDbData dbData)
	{
		int offensePower = GetOffensePower();

		// カウンター威力の計算
		List<CardAction> cardAttackActionList;
		// With offense 0 only card attack is scaled: atk 20 at 2.0 gives 40 before the skill
		// terms.
		_curBattleKaizinCardSet.GetCardAttackActionList(dbData._damageMul, offensePower, _calcSkillAtk, out cardAttackActionList);

		TargetActorType targetActorType = ClientLogicFunc.GetOpponentTargetActorType(_actorType);
		SpecialEnemyAction attackAction = new SpecialEnemyAction(_actorType, targetActorType, cardAttackActionList, dbData._damageMul, heroAiDbId, heroActionIndex, dbData._attackTypeDbId);

		return attackAction;
	}

	/// <summary> 回復アクションを作成 </summary>
	public RecoveryEnemyAction MakeRecoveryEnemyAction(int heroAiDbId, int heroActionIndex, RecoveryHeroActionDbData dbData)
	{
		int offensePower = GetOffensePower();

		List<CardAction> cardAttackActionList;
		// Same damage rule as a special; the recovery ratio is handed to the action separately.
		_curBattleKaizinCardSet.GetCardAttackActionList(dbData._damageMul, offensePower, _calcSkillAtk, out cardAttackActionList);

		TargetActorType targetActorType = ClientLogicFunc.GetOpponentTargetActorType(_actorType);
		RecoveryEnemyAction attackAction = new RecoveryEnemyAction(_actorType, targetActorType, cardAttackActionList, dbData._damageMul, dbData._recoveryRatio, heroAiDbId, heroActionIndex);

		return attackAction;
	}

	protected override ActionCvData HandleSearchAction(SearchAction searchAction)
	{
		// The constructor accepts only a RaidBattleScene, so this cast matches the scene that was
		// passed in.
		RaidBattleScene battleScene = _battleScene as RaidBattleScene;

		battleScene._battleRewardData.AddRewardCoin(searchAction._coin);

		var searchActionCvData = base.HandleSearchAction(searchAction);

		return searchActionCvData;
	}

	/// <summary> 攻撃力 取得 </summary>
	public override int GetOffensePower()
	{
		return 0;
	}
}
