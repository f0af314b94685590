using System.Collections.Generic;
using Xunit;

// The ACD battle that a mission's danger pattern starts, through the mission and battle screens, against the game
// server stand-in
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

	// A player whose leader wears no costume of the table, so that a deck fights with its cards' own powers
	internal static GameServer.Player LoggedInBare(GameSession game, int ec = 0)
	{
		GameServer.Account account = WorldServerTest.SavedAccount(game, 0, 4, "kim", "secret", "Kim");
		GameServer.Player player = game._server._state._players[account._playerId];
		player._countryCode = "JP";
		player._ec = ec;
		player._costumeId = 0;
		game.Run("wait 3", "tap TitleSceneUi", "wait 3");
		return player;
	}

	// The entered battle draws from an odds set without rows: the plain attack only, so that a weak deck surely loses
	internal static void DrawPlainAttacks(SceneId sceneId)
	{
		((BattleScene)ClCvCommonInterface.Instance._clCtrl._clientLogic.GetScene(sceneId))._slotPatternProbId = 0;
	}

	// From the mission tab to mission 1101002, whose spin stops on a danger pattern (the logic's next pattern: 10 three
	// dangers, 11 two), after that many three-searches (2 conquest points each)
	static string EnterFromMissionScreen(GameSession game, int slotPatternId = 10, int searches = 0)
	{
		game.Run("tap BackBt", "wait 1", "tap MissionTabBt", "wait 2", "tap Area1", "wait 1", "tap Stage1101", "wait 1", "tap Mission1101002", "wait 1", "tap ModeBt0", "wait 3");
		for (int i = 0; i < searches; i++)
			MissionTest.Spin(game, 1101002, 1, 1, 1);
		ClCvEventMgr.SendResGetInfoEvent_ConquestMachUi(new ClCvEventMgr.ResGetInfoEvent_ConquestMachUiArgs(slotPatternId, new List<int>(), 1101002));
		game.Run("tap SpinBt", "wait 3");
		string screen = game.Show();
		Assert.True(screen.Contains("[Battle_AcdBattleUi]"), screen + string.Join("\n", game._errors));
		return screen;
	}

	// The danger pattern's coin penalty (or, with none, what the mission would have paid)
	static long Penalty()
	{
		MissionRewardData missionReward = ((InGameScene)ClCvCommonInterface.Instance._clCtrl._clientLogic.GetScene(SceneId.InGameScene))._missionRewardData;
		return (missionReward._cmPaneltyCoin > 0) ? missionReward._cmPaneltyCoin : (missionReward._cmPaneltyCoin != -1 ? missionReward._cmResultCoin : 0);
	}

	// The battle opens with both decks, is fought lever pull by lever pull, won, and goes back to the mission with
	// the card won
	[Fact]
	public void ADangerPatternsBattleIsFoughtOnItsScreenWonAndLeftForTheMission()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = MissionTest.LoggedIn(game);
			EquipDeck(game, player, "15000001e,14000001e,13000001e");
			string screen = EnterFromMissionScreen(game);
			// 150 + 100 + 60 guts, the leader's costume's defence of 90, and the two Mechanic cards' match buff: + floor(310 x 0.1)
			Assert.Contains("\"Guts 431/431\"", screen);
			Assert.True(player._inMiscBattle);
			long coin = MissionTest.Coin(game, 1101002);

			// The enemy deck's guts fall, pull by pull
			for (int i = 0; i < 10 && !game.Show().Contains("[KaizinCardRewardPopUpUi]"); i++)
				game.Run("tap LeverBt", "wait 3");
			screen = game.Show();
			Assert.True(screen.Contains("\"Guts 0/"), screen + string.Join("\n", game._errors));
			Assert.False(player._inMiscBattle);
			// the card won (the mission's card draw), then the result: a tap ends its count, the next closes it
			Assert.Contains("[KaizinCardRewardPopUpUi]", screen);
			game.Run("wait 1", "tap KaizinCardRewardPopUpUi", "wait 1");
			Assert.Contains("\"You won!\"", game.Show());
			game.Run("tap BattleResultPopUpUi", "wait 1", "tap BattleResultPopUpUi", "wait 3");
			// the mission's coins with the pattern's reward
			Assert.True(MissionTest.Coin(game, 1101002) > coin);
			Assert.Contains("[MissionUi]\n  \"Coins " + MissionTest.Coin(game, 1101002) + "\"", game.Show());
			Assert.Empty(game._errors);
		}
	}

	// A won battle whose danger pattern completes the conquest (10 + 3 of 12) shows the clear on return
	[Fact]
	public void ABattleThatCompletesTheConquestShowsTheClearOnReturn()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = MissionTest.LoggedIn(game);
			EquipDeck(game, player, "15000001e,14000001e,13000001e");
			EnterFromMissionScreen(game, searches: 5);
			for (int i = 0; i < 10 && !game.Show().Contains("[KaizinCardRewardPopUpUi]"); i++)
				game.Run("tap LeverBt", "wait 3");
			game.Run("wait 1", "tap KaizinCardRewardPopUpUi", "wait 1", "tap BattleResultPopUpUi", "wait 1", "tap BattleResultPopUpUi", "wait 3");
			string screen = game.Show();
			Assert.Contains("\"Conquest 13/12\"", screen);
			Assert.Contains("[MissionAcquiredItemCalPopUpUi]", screen);
			Assert.DoesNotContain("(tap SpinBt)", screen);
			Assert.Empty(game._errors);
		}
	}

	// The menu's exit retreats: back on the mission screen, at the coin penalty
	[Fact]
	public void ARetreatFromTheBattleMenuCostsTheCoinPenalty()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = MissionTest.LoggedIn(game);
			EquipDeck(game, player, "11000002e");
			EnterFromMissionScreen(game);
			long penalty = Penalty();
			Assert.True(penalty > 0);
			long coin = MissionTest.Coin(game, 1101002) - penalty;
			game.Run("tap MenuExitBt", "wait 3");
			Assert.Contains("[MissionUi]\n  \"Coins " + coin + "\"", game.Show());
			Assert.Equal(coin, MissionTest.Coin(game, 1101002));
			Assert.Empty(game._errors);
		}
	}

	// Auto play pulls the lever by itself to the battle's end (here a loss), whose result closes by itself
	[Fact]
	public void AutoPlayFightsTheBattleToItsEnd()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = LoggedInBare(game);
			EquipDeck(game, player, "11000002e");
			EnterFromMissionScreen(game);
			DrawPlainAttacks(SceneId.AcdBattleScene);
			long coin = MissionTest.Coin(game, 1101002) - Penalty();
			game.Run("tap StartAutoBt", "wait 30");
			Assert.Contains("[MissionUi]\n  \"Coins " + coin + "\"", game.Show());
			Assert.Equal(SlotMachControlType.Auto, SaveMgr.LoadAutoMode());
			Assert.Empty(game._errors);
		}
	}

	// Two dangers meet the mission's enemies in an enemy deck (a boss deck where a hero is among them), not the hero deck
	[Fact]
	public void TwoDangersMeetTheEnemyDeck()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = MissionTest.LoggedIn(game);
			EquipDeck(game, player, "11000002e");
			EnterFromMissionScreen(game, 11);
			BattleScene scene = (BattleScene)ClCvCommonInterface.Instance._clCtrl._clientLogic.GetScene(SceneId.AcdBattleScene);
			Assert.True(scene._opponentKaizinCardDeck is EnemyKaizinCardDeck || scene._opponentKaizinCardDeck is BossKaizinCardDeck);
			Assert.Empty(game._errors);
		}
	}
}
