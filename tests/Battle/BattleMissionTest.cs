using Xunit;

// The battle mission (1104001: two rounds, one enemy deck each, then the reward spin), entered from the mission select's list
[Collection("Engine")]
public class BattleMissionTest
{
	const string StrongDeck = "15000001e,14000001e,13000001e";

	// Logged in with the deck and ec EC, on the missions of stage 1104
	static GameServer.Player OnMissionList(GameSession game, string cards, int ec)
	{
		GameServer.Player player = MissionTest.LoggedIn(game, -1, ec, cards);
		game.Run("tap BackBt", "wait 1", "tap MissionTabBt", "wait 2", "tap Area1", "wait 1", "tap Stage1104", "wait 1");
		return player;
	}

	[Fact]
	public void BothRoundsAreWonTheRewardIsSpunTwiceAndTheMissionEnds()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = OnMissionList(game, StrongDeck, 25);
			game.Run("tap Mission1104001", "wait 3");
			Assert.Contains("[EnemyDeck]\n  \"Guts 90/90\"\n  \"1\"", game.Show());
			Assert.Equal(1104001, player._missionId);

			// round 1 won: round 2's deck; won: the reward spin's table
			game.Run("tap LeverBt", "wait 2");
			Assert.Contains("[EnemyDeck]\n  \"Guts 324/324\"\n  \"90000001\"", game.Show());
			for (int i = 0; i < 10 && !game.Show().Contains("\"Cherry: 500 money\""); i++)
				game.Run("tap LeverBt", "wait 2");
			Assert.Contains("\"Cherry: 500 money\"", game.Show());

			// the spin stops on the server's reward; once more for 20 EC gives it and draws another
			int reward = game._server._battleMissionEndpoints._rewardIdx[player._playerId];
			game.Run("tap LeverBt", "wait 3", "tap RewardConfirmUi", "wait 1");
			Assert.Contains("\"Spin the reward once more for 20 EC?\"", game.Show());
			int money = player._money;
			game.Run("tap ConfirmBt", "wait 1");
			Assert.Equal(5, player._ec);
			Assert.Equal(5, ClCvCommonInterface.Instance._clCtrl._clientLogic._player._empirePoint);
			Assert.True(reward < 3 ? player._normalItems.Count > 0 : player._money > money);

			// the second reward, the result, and the mission ends: cleared on the server, back to the stage's missions
			game.Run("tap LeverBt", "wait 3", "tap RewardConfirmUi", "wait 1", "tap BattleResultPopUpUi", "wait 1", "tap BattleResultPopUpUi", "wait 3");
			Assert.False(game._server._battleMissionEndpoints._rewardIdx.ContainsKey(player._playerId));
			Assert.Equal(-1, player._missionId);
			Assert.Equal(1, player._areas[1].stages.Find(s => s.id == 1104).missions[0].repeat);
			Assert.Contains("[MissionSelectSceneUi]", game.Show());
			Assert.Empty(game._errors);
		}
	}

	// A lost round offers the continue for its EC: paid, the guts come back and the round goes on; short of EC, refused
	// (the server too), the mission fails and is cancelled
	[Fact]
	public void AContinueIsPaidInEcAndRefusedWhenShort()
	{
		using (GameSession game = new GameSession())
		{
			// the weakest deck, with the costume that every account wears: round 1 won, round 2 lost
			GameServer.Player player = OnMissionList(game, "11000001e", 10);
			for (int entry = 0; entry < 2; entry++) {
				game.Run("tap Mission1104001", "wait 3");
				AcdBattleTest.DrawPlainAttacks(SceneId.BattleMissionScene);
				for (int i = 0; i < 20 && !game.Show().Contains("Continue for"); i++)
					game.Run("tap LeverBt", "wait 2");
				Assert.Contains("\"Continue for 10 EC? Your guts are restored.\"", game.Show());
				Assert.Contains("\"90000001\"", HomeTest.Block(game.Show(), "EnemyDeck"));
				game.Run("tap ConfirmBt", "wait 1");
				if (entry == 0) {
					Assert.Equal(0, player._ec);
					Assert.Contains("[BattlerKaizinCardDeckUi]\n  \"Guts 115/115\"", game.Show());
					Assert.Contains("(tap LeverBt)", game.Show());
					Assert.Throws<System.InvalidOperationException>(() => game._server._battleMissionEndpoints.Begin("/players/" + player._playerId + "/missionRoom/begin",
						"{\"missionId\":1104001,\"isContinue\":true}"));
					game.Run("tap MenuExitBt", "wait 3");
				}
			}
			Assert.Contains("\"You do not have enough EC.\"", game.Show());
			game.Run("tap MsgPopUpUi", "wait 3");
			Assert.Equal(-1, player._missionId);
			Assert.Equal(0, player._ec);
			Assert.Contains("[MissionSelectSceneUi]", game.Show());
			Assert.Empty(game._errors);
		}
	}
	// Short of EC for a second spin: the message, then the mission ends cleared with the first reward only
	[Fact]
	public void ASecondRewardSpinShortOfEcIsRefused()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = OnMissionList(game, StrongDeck, 5);
			game.Run("tap Mission1104001", "wait 3");
			for (int i = 0; i < 10 && !game.Show().Contains("[RewardConfirmUi]"); i++)
				game.Run("tap LeverBt", "wait 3");
			game.Run("wait 1", "tap RewardConfirmUi", "wait 1", "tap ConfirmBt", "wait 1");
			Assert.Contains("\"You do not have enough EC.\"", game.Show());
			Assert.False(game._server._battleMissionEndpoints._rewardIdx.ContainsKey(player._playerId));
			game.Run("tap ConfirmBt", "wait 3");
			Assert.Equal(5, player._ec);
			Assert.Equal(-1, player._missionId);
			Assert.Contains("[MissionSelectSceneUi]", game.Show());
			Assert.Empty(game._errors);
		}
	}

	// The day's entries (3): each left by the menu's exit (the mission fails, cancelled on the server); the fourth is refused
	[Fact]
	public void EntriesPastTheDaysMostAreRefused()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = OnMissionList(game, StrongDeck, 0);
			for (int i = 0; i < 3; i++) {
				game.Run("tap Mission1104001", "wait 3", "tap MenuExitBt", "wait 3");
				Assert.Equal(-1, player._missionId);
			}
			game.Run("tap Mission1104001", "wait 3");
			Assert.Contains("\"You have played the battle missions as often as allowed today.\"", game.Show());
			Assert.Equal(15, player._energySpent);
			Assert.Throws<System.InvalidOperationException>(() => game._server._battleMissionEndpoints.Begin("/players/" + player._playerId + "/missionRoom/begin",
				"{\"missionId\":1104001}"));
			Assert.Empty(game._errors);
		}
	}

	// A battle mission cleared again makes its repeat reward, the card that its clear items name, and shows it
	[Fact]
	public void ASecondClearShowsTheRepeatReward()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = OnMissionList(game, StrongDeck, 0);
			for (int clear = 1; clear <= 2; clear++) {
				game.Run("tap Mission1104001", "wait 3");
				for (int i = 0; i < 10 && !game.Show().Contains("[RewardConfirmUi]"); i++)
					game.Run("tap LeverBt", "wait 3");
				game.Run("wait 1", "tap RewardConfirmUi", "wait 1", "tap CancelBt", "wait 1", "tap BattleResultPopUpUi", "wait 1", "tap BattleResultPopUpUi", "wait 3");
				Assert.Equal(clear, player._areas[1].stages.Find(s => s.id == 1104).missions[0].repeat);
				Assert.Equal(clear == 2, game.Show().Contains("\"Battle mission cleared again. Here is your reward.\""));
			}
			Assert.Contains("\"Bat Man\"", HomeTest.Block(game.Show(), "TutorialRewardConfirmUi"));
			Assert.Contains(player._kaizinCards.Values, card => card.itemId == 11000002);
			Assert.Empty(game._errors);
		}
	}
}
