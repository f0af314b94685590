/*
 * Opponent deck built from a PvP target's data. Its offense and defense come from the target's
 * costume plus every equipped parts card. Deck buffs are set up the same way as on the player
 * side. Each action is a single-card attack whose multiplier is always 1, and the scene must be a
 * PvpBattleScene.
 */
using System;
using System.Collections.Generic;


/// <summary> 討伐カイジンデッキのクラス </summary>
public class StrikeTargetKaizinCardDeck : OpponentKaizinCardDeck
{
	public StrikeTargetKaizinCardDeck(BattleScene battleScene)
		: base(battleScene)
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
		// Buff actions are made first, then turned into cv data, then the action buffs are set, in
		// the same order UserKaizinCardDeck uses.
		System.Collections.Generic.List<Action> buffActionList;
		MakeDeckBuffAction( out buffActionList );
		HandleDeckBuffAction(buffActionList, ref buffCvDataList);
		MakeActionBuffAction();
	}

	/// <summary> 防御力を適用 </summary>
	protected override void ApplyDefensePower()
	{
		var pvpScene = _battleScene as PvpBattleScene;

		LeaderDbData leaderDbData = LeaderDbMgr.Instance.GetLeaderDbData(pvpScene._pvpTargetDetailData._kaizinType);
		CostumeDbData costumeDbData = CostumeDbMgr.Instance.GetCostumeDbData(pvpScene._pvpTargetDetailData._costumeId, leaderDbData.id);

		// Costume defense plus each parts card's defense raises max guts, e.g. 50 with parts of 10
		// and 15 adds 75.
		int defensePower = costumeDbData.defensePower;

		foreach( Entity.PartsCard card in pvpScene._pvpTargetDetailData._partsCardList)
		{
			PartsCardDataDb db = PartsCardDbMgr.Instance.GetPartsCardDataDb(card.itemId);
			defensePower += db.defensePower;
		}

		_maxGuts += defensePower;
	}

	protected override void InitBehavior() {
		_behavior = new NormalKaizinCardDeckBehavior(this);
	}
	/// <summary> アクションの作成 </summary>
	public override Action MakeAction()
	{
		// The single-card pattern id is always used, so no slot result affects the choice.
		int attackPattern = TacticsMachSlotPatternDbMgr.GetTmSlotPatternId(TacticsMachSlotPattern.IndivisualAction);
		return MakeAttackAction(attackPattern, 0);
	}

	protected override ActionParam GetActionParam(int slotPatternDbId)
	{
		// The id is ignored; every attack gets a fresh parameter with a multiplier of 1.
		var param = new AttackActionParam();
		param.damageMul = 1f;
		return param;
	}

	protected override ActionCvData HandleSearchAction(SearchAction searchAction)
	{
		_battleScene._battleRewardData.AddRewardCoin(searchAction._coin);

		var searchActionCvData = base.HandleSearchAction(searchAction);

		return searchActionCvData;
	}

	// 基本攻撃力 取得
	public override int GetOffensePower()
	{
		var pvpScene = _battleScene as PvpBattleScene;

		LeaderDbData leaderDbData = LeaderDbMgr.Instance.GetLeaderDbData(pvpScene._pvpTargetDetailData._kaizinType);
		CostumeDbData costumeDbData = CostumeDbMgr.Instance.GetCostumeDbData(pvpScene._pvpTargetDetailData._costumeId, leaderDbData.id);

		// Summed the same way as defense: costume offense 40 with parts of 5 and 8 gives 53.
		int offensePower = costumeDbData.offensePower;

		foreach( Entity.PartsCard card in pvpScene._pvpTargetDetailData._partsCardList)
		{
			PartsCardDataDb db = PartsCardDbMgr.Instance.GetPartsCardDataDb(card.itemId);
			offensePower += db.offensePower;
		}

		return offensePower;
	}
}
