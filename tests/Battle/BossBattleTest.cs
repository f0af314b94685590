using System.Collections.Generic;
using System.Linq;
using Xunit;

// The boss battle that a boss mission starts: through the mission list and the battle screen, and (the loss) through
// the screen's requests, against the game server stand-in
[Collection("Engine")]
public class BossBattleTest
{
	// Mission 1103001 is stage 3's boss: hero 90000002 (400 guts, AI 2)
	static ClCvEventMgr.ResBattleResultEventArgs Fight(GameSession game, GameServer.Player player, string deck)
	{
		AcdBattleTest.EquipDeck(game, player, deck);
		ClCvEventMgr.ResEnterBossBattleEventArgs enter = null;
		ClCvEventMgr.SendReqEnterBossBattleEvent(new ClCvEventMgr.ReqEnterBossBattleEventArgs(1103001), e => enter = (ClCvEventMgr.ResEnterBossBattleEventArgs)e);
		game.Run("wait 2");
		Assert.Equal(1103001, player._missionId);
		Assert.True(player._inMiscBattle);
		Assert.Equal(400, enter._bossBattleUiDataNew._opponentBattleKaizinCardDeckData._maxGuts);

		// the lever, turn by turn, until a side has no guts left
		List<TacticsMachResultCvData> turns = new List<TacticsMachResultCvData>();
		for (int i = 0; i < 20; i++) {
			ClCvEventMgr.SendReqTmResultDataCvEvent(null, e => turns.Add(((ClCvEventMgr.ResTmResultDataCvEventArgs)e)._tacticsMachResultCvData));
			if (turns.Last()._actionCvDataList.Count == 0)
				break;
		}
		ClCvEventMgr.ResBattleResultEventArgs result = null;
		ClCvEventMgr.SendReqBattleResultEvent(new ClCvEventMgr.ReqBattleResultEventArgs(false, e => result = (ClCvEventMgr.ResBattleResultEventArgs)e));
		game.Run("wait 1");
		Assert.Equal(BattleType.BossBattle, result._battleResultData._battleType);
		Assert.False(player._inMiscBattle);
		return result;
	}

	// The boss mission in its stage's list opens the boss battle (its intro, then the machine), which a strong deck wins
	// pull by pull; during the collection event its points, the result, then the mission's end on the server, and back
	// to the stage's missions
	[Fact]
	public void ABossMissionsBattleIsWonOnItsScreen()
	{
		using (GameSession game = new GameSession(o => o._liveEvents.Add(1)))
		{
			// the deck, held before the login, comes with Home's first status
			GameServer.Player player = MissionTest.LoggedIn(game, -1, 0, "15000001e,14000001e,13000001e");
			game.Run("tap BackBt", "wait 1", "tap MissionTabBt", "wait 2", "tap Area1", "wait 1", "tap Stage1103", "wait 1", "tap Mission1103001", "wait 3");
			string screen = game.Show();
			Assert.True(screen.Contains("[Battle_BossBattleUi]"), screen + string.Join("\n", game._errors));
			Assert.Contains("\"Guts 400/400\"", screen);
			Assert.Equal(1103001, player._missionId);

			for (int i = 0; i < 20 && !game.Show().Contains("[CollectionEventRewardPopUpUi]"); i++)
				game.Run("tap LeverBt", "wait 3");
			Assert.Contains("\"10\"", HomeTest.Block(game.Show(), "CollectionEventRewardPopUpUi"));
			// a pop-up takes a tap once it has been open half a second
			game.Run("wait 1", "tap CollectionEventRewardPopUpUi", "wait 3");
			screen = game.Show();
			Assert.True(screen.Contains("\"You won!\""), screen + string.Join("\n", game._errors));
			Assert.False(player._inMiscBattle);
			game.Run("tap BattleResultPopUpUi", "wait 1", "tap BattleResultPopUpUi", "wait 3");
			screen = game.Show();
			Assert.True(screen.Contains("[MissionSelectSceneUi]"), screen + string.Join("\n", game._errors));
			Assert.Equal(-1, player._missionId);
			// stage 3's hero cleared in its area
			Assert.Equal((int)HeroClearState.Cleared, player._areas[1].heroes[2]);
			Assert.Empty(game._errors);
		}
	}

	// A new player starts with the server's first card in its deck, and its first battle is fought with it to the end
	[Fact]
	public void ANewPlayersFirstBattleIsFoughtWithItsStartingCard()
	{
		using (GameSession game = new GameSession())
		{
			game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap GuestBt", "wait 2");
			LoginTest.AssertMovedToCharSelect(game);
			game.Run("type PlayerNameIn Dan", "tap ConfirmBt", "wait 2", "tap CountryListItemUi0", "tap ConfirmBt", "wait 4");
			game.Run("tap BackBt", "wait 1", "tap MissionTabBt", "wait 2", "tap Area1", "wait 1", "tap Stage1103", "wait 1", "tap Mission1103001", "wait 3");
			// the Recruit's 15 guts and the defence of the leader's costume
			Assert.Contains("\"Guts 115/115\"", HomeTest.Block(game.Show(), "BattlerKaizinCardDeckUi"));
			for (int i = 0; i < 20 && !game.Show().Contains("[BattleResultPopUpUi]"); i++)
				game.Run("tap LeverBt", "wait 3");
			Assert.Contains("[BattleResultPopUpUi]", game.Show());
			Assert.Empty(game._errors);
		}
	}

	// A stage 1 mission of area 1 played to its clear, so that the client knows the area as the boss's exit reads it
	static void ClearFirstMission(GameSession game)
	{
		MissionTest.Enter(game, 1101001, 0);
		for (int i = 0; i < 5; i++)
			MissionTest.Spin(game, 1101001, 1, 1, 1);
		ClCvEventMgr.ResCaledMissionAcquiredItemEventArgs result = null;
		ClCvEventMgr.SendReqCaledMissionAcquiredItemEvent(e => result = (ClCvEventMgr.ResCaledMissionAcquiredItemEventArgs)e);
		ClCvEventMgr.SendReqExitMissionEvent(new ClCvEventMgr.ReqExitMissionEventArgs(true, result._missionAcquiredItemCvData), e => { });
		game.Run("wait 1");
	}

	// A lost boss battle cancels the mission on the server
	[Fact]
	public void AWeakDeckLosesAndTheMissionIsCancelled()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = AcdBattleTest.LoggedInBare(game);
			ClearFirstMission(game);
			Assert.Equal(BattleResultType.Lose, Fight(game, player, "11000002e")._battleResult);

			ClCvEventMgr.ResExitBossBattleEventArgs exit = null;
			ClCvEventMgr.SendReqExitBossBattleEvent(new ClCvEventMgr.ReqExitBossBattleEventArgs(BattleType.BossBattle, BattleResultType.Lose), e => exit = (ClCvEventMgr.ResExitBossBattleEventArgs)e);
			game.Run("wait 1");
			Assert.Equal(BattleResultType.Lose, exit._battleResultType);
			Assert.Equal(-1, player._missionId);
			Assert.Empty(game._errors);
		}
	}
	// The lever draws each turn's pattern from the game's odds set: the plain attack and the others
	[Fact]
	public void TheLeverDrawsTheOddsSetsPatterns()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = AcdBattleTest.LoggedInBare(game);
			AcdBattleTest.EquipDeck(game, player, "11000001e");
			ClCvEventMgr.SendReqEnterBossBattleEvent(new ClCvEventMgr.ReqEnterBossBattleEventArgs(1103001), e => { });
			game.Run("wait 2");
			HashSet<int> patterns = new HashSet<int>();
			for (int i = 0; i < 40; i++)
				ClCvEventMgr.SendReqTmResultDataCvEvent(null, e => patterns.Add(((ClCvEventMgr.ResTmResultDataCvEventArgs)e)._tacticsMachResultCvData._slotPatternId));
			Assert.Contains(1, patterns);
			Assert.True(patterns.Count > 3, string.Join(",", patterns));
			Assert.Empty(game._errors);
		}
	}

	// The deck takes the leader's type, and the defence of its costume (90) and of the parts card that it wears (30)
	[Fact]
	public void TheDeckTakesTheCostumesAndTheWornPartsDefence()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = MissionTest.LoggedIn(game, -1, 0, "12000002e");
			game._server._state.AddPartsCard(player, 21000001);
			ClCvEventMgr.SendEquipPartsCardEvent(new ClCvEventMgr.EquipPartsCardEventArgs(game._server._state._lastCardNo));
			game.Run("wait 1");
			ClCvEventMgr.ResEnterBossBattleEventArgs enter = null;
			ClCvEventMgr.SendReqEnterBossBattleEvent(new ClCvEventMgr.ReqEnterBossBattleEventArgs(1103001), e => enter = (ClCvEventMgr.ResEnterBossBattleEventArgs)e);
			game.Run("wait 2");
			Assert.Equal(70 + 90 + 30, enter._bossBattleUiDataNew._userBattleKaizinCardDeckData._maxGuts);
			Assert.Equal(KaizinType.Super, ClCvCommonInterface.Instance._clCtrl._clientLogic._player._kaizinType);
			Assert.Empty(game._errors);
		}
	}

	// A tap on the full gauge fires the all-out attack: each card's attack, for a battle energy; the gauge starts over
	[Fact]
	public void TheFullGaugesTapFiresTheAllOutAttack()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = AcdBattleTest.LoggedInBare(game);
			AcdBattleTest.EquipDeck(game, player, "12000002e");
			game.Run("tap BackBt", "wait 1", "tap MissionTabBt", "wait 2", "tap Area1", "wait 1", "tap Stage1103", "wait 1", "tap Mission1103001", "wait 3");
			// four turns' gauge, not full: the tap does nothing; the fifth fills it (the boss's first turn is a plain
			// attack of 40, which 70 guts outlast)
			((BattleScene)ClCvCommonInterface.Instance._clCtrl._clientLogic.GetScene(SceneId.BossBattleScene))._allOutAttackValue = 0.8f;
			game.Run("tap AllOutAttack", "wait 2");
			Assert.Contains("(tap LeverBt)", game.Show());
			game.Run("tap LeverBt", "wait 3");
			Assert.Contains("\"All-out attack 100%\"", game.Show());
			game.Run("tap AllOutAttack", "wait 2");
			string screen = game.Show();
			Assert.Contains("\"User AllOutAttack: 55 damage", screen);
			Assert.Contains("\"All-out attack 0%\"", screen);
			Assert.Contains("(tap LeverBt)", screen);
			Assert.Equal(4, ClCvCommonInterface.Instance._clCtrl._clientLogic._player._curBattleEnergy);
			Assert.Empty(game._errors);
		}
	}

	// A boss mission short of energy is not entered: the answer of a normal mission
	[Fact]
	public void ABossMissionShortOfEnergyIsNotEntered()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = MissionTest.LoggedIn(game, 3, 0, "12000002e");
			game.Run("tap BackBt", "wait 1", "tap MissionTabBt", "wait 2", "tap Area1", "wait 1", "tap Stage1103", "wait 1", "tap Mission1103001", "wait 3");
			Assert.Contains("\"Not enough energy.\"", HomeTest.Block(game.Show(), "MsgPopUpUi"));
			Assert.Equal(-1, player._missionId);
			Assert.Empty(game._errors);
		}
	}
}
