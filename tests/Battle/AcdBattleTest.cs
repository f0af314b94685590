using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

// The ACD battle that a mission's danger pattern starts, as the mission and battle screens ask for it (the screens
// are not written yet: the test sends their requests, through the program as it runs, against the game server stand-in)
[Collection("Engine")]
public class AcdBattleTest
{
	// The player's deck: three strong cards, equipped on the server and listed by the client
	internal static void EquipDeck(GameSession game, GameServer.Player player, string cards)
	{
		new GameServer.InventoryEndpoints(game._server._state).AddKaizinCards(player, cards);
		ClCvEventMgr.SendReqKaizinCardListEvent(e => { });
		game.Run("wait 1");
	}

	// The danger pattern's spin (the centre line on the danger icon), then the battle it starts
	internal static AcdBattleUiData EnterFromDanger(GameSession game, int missionId)
	{
		ClCvEventMgr.ResCmResultDataCvEventArgs spin = MissionTest.Spin(game, missionId, 3, 3, 3);
		AcdBattleSmResultDataCv danger = Assert.IsType<AcdBattleSmResultDataCv>(spin._smResultDataCv);
		List<BattleKaizinCardData> enemies = danger._kaizinCardList.Select(k => new BattleKaizinCardData(k, 1)).ToList();
		ClCvEventMgr.ResEnterAcdBattleEventArgs res = null;
		ClCvEventMgr.SendReqEnterAcdBattleEvent(new ClCvEventMgr.ReqEnterAcdBattleEventArgs(enemies, missionId, danger._slotPatternId, false),
			e => res = (ClCvEventMgr.ResEnterAcdBattleEventArgs)e);
		game.Run("wait 1");
		return res._acdBattleUiData;
	}

	[Fact]
	public void ADangerPatternsBattleIsFoughtTurnByTurnWonAndLeft()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = MissionTest.LoggedIn(game);
			EquipDeck(game, player, "15000001e,14000001e,13000001e");
			MissionTest.Enter(game, 1101001, 0);

			AcdBattleUiData uiData = EnterFromDanger(game, 1101001);
			// 150 + 100 + 60 guts, and the two Mechanic cards' match buff: + floor(310 x 0.1)
			Assert.Equal(341, uiData._userBattleKaizinCardDeckData._maxGuts);
			Assert.NotEmpty(uiData._opponentBattleKaizinCardDeckData._battleKaizinCardCvDataList);
			Assert.True(player._inMiscBattle);

			// the lever, turn by turn, until a side has no guts left
			List<TacticsMachResultCvData> turns = new List<TacticsMachResultCvData>();
			for (int i = 0; i < 20; i++) {
				ClCvEventMgr.SendReqTmResultDataCvEvent(e => turns.Add(((ClCvEventMgr.ResTmResultDataCvEventArgs)e)._tacticsMachResultCvData));
				if (turns.Last()._actionCvDataList.Count == 0)
					break;
			}
			Assert.All(turns.Take(turns.Count - 1), t => Assert.NotEmpty(t._actionCvDataList));

			ClCvEventMgr.ResBattleResultEventArgs result = null;
			ClCvEventMgr.SendReqBattleResultEvent(new ClCvEventMgr.ReqBattleResultEventArgs(false, e => result = (ClCvEventMgr.ResBattleResultEventArgs)e));
			game.Run("wait 1");
			Assert.Equal(BattleResultType.Win, result._battleResult);
			Assert.False(player._inMiscBattle);
			Assert.Equal(1, player._miscBattleCount);
			// the win gives the mission's card draw (MissionEventDb 1: card 10000001)
			Assert.Equal(new[] { 10000001 }, result._battleResultData._battleRewardData._kaizinCardIdList.Select(c => (int)c));

			ClCvEventMgr.ResExitAcdBattleEventArgs exit = null;
			ClCvEventMgr.SendReqExitAcdBattleEvent(new ClCvEventMgr.ReqExitAcdBattleEventArgs(BattleType.AcdBattle, result._battleResultData),
				e => exit = (ClCvEventMgr.ResExitAcdBattleEventArgs)e);
			Assert.Equal(BattleResultType.Win, exit._battleResultType);
			Assert.Empty(game._errors);
		}
	}

	// A lost battle drops the rewards and costs the danger pattern's coin penalty (or what the mission would have paid)
	[Fact]
	public void ALostBattleCostsTheCoinPenalty()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = MissionTest.LoggedIn(game);
			EquipDeck(game, player, "11000002e");
			MissionTest.Enter(game, 1101001, 0);
			EnterFromDanger(game, 1101001);
			MissionRewardData missionReward = ((InGameScene)ClCvCommonInterface.Instance._clCtrl._clientLogic.GetScene(SceneId.InGameScene))._missionRewardData;
			long penalty = (missionReward._cmPaneltyCoin > 0) ? missionReward._cmPaneltyCoin : (missionReward._cmPaneltyCoin != -1 ? missionReward._cmResultCoin : 0);

			for (int i = 0; i < 20; i++) {
				TacticsMachResultCvData turn = null;
				ClCvEventMgr.SendReqTmResultDataCvEvent(e => turn = ((ClCvEventMgr.ResTmResultDataCvEventArgs)e)._tacticsMachResultCvData);
				if (turn._actionCvDataList.Count == 0)
					break;
			}
			ClCvEventMgr.ResBattleResultEventArgs result = null;
			ClCvEventMgr.SendReqBattleResultEvent(new ClCvEventMgr.ReqBattleResultEventArgs(false, e => result = (ClCvEventMgr.ResBattleResultEventArgs)e));
			game.Run("wait 1");
			Assert.Equal(BattleResultType.Lose, result._battleResult);
			Assert.Empty(result._battleResultData._battleRewardData._kaizinCardIdList);
			Assert.True(penalty > 0);
			Assert.Equal(-penalty, (long)result._battleResultData._battleRewardData._coin);
			Assert.Empty(game._errors);
		}
	}
}
