using Xunit;

// The mission's result on the mission screen: the clear's effect, the result popup's counting, the level that its exp
// reaches, the first clear's tips, and the way back to the mission select
[Collection("Engine")]
public class MissionResultTest
{
	// A player at home with that exp, in mission 1101001 a conquest point short of the clear: the mission screen spins
	// until the clear's effect and the result popup come
	internal static GameServer.Player PlayToTheResult(GameSession game, int exp)
	{
		GameServer.Player player = HomeTest.AddPlayer(game, "Kim");
		player._exp = exp;
		HomeTest.LogInToHome(game);
		MissionTest.Enter(game, 1101001, 0);
		for (int i = 0; i < 4; i++) {
			MissionTest.Spin(game, 1101001, 1, 1, 1);
		}
		MissionTest.Spin(game, 1101001, 1, 1, 5);
		CvEventMgr.SendMoveUiEvent(null, new CvEventMgr.MoveUiEventArgs(UiId.MissionUi,
			new MissionUiData(1101001, UiId.MissionSelectSceneUi, BattleResultType.InvalidResultType, 0, false)));
		for (int i = 0; i < 50 && !game.Show().Contains("[MissionAcquiredItemCalPopUpUi]"); i++) {
			game.Run("tap SpinBt", "wait 0.1");
		}
		// The coins count down into money and the exp up; a tap shows the end of the counting
		game.Run("tap MissionAcquiredItemCalPopUpUi", "wait 0.6");
		Assert.Contains("\"Coins won\"\n  \"0\"", game.Show());
		Assert.Contains("\"Exp\"\n  \"5\"", game.Show());
		return player;
	}

	[Fact]
	public void AResultWhoseExpReachesALevelShowsTheLevelUpBeforeTheMissionIsLeft()
	{
		using (GameSession game = new GameSession())
		{
			// 2 exp short of level 2: its cost, energy and friends against level 1's
			GameServer.Player player = PlayToTheResult(game, 48);
			game.Run("tap MissionAcquiredItemCalPopUpUi", "wait 0.6");
			Assert.Contains("[LvUpPopUpUi]\n  (tap LvUpPopUpUi)\n  \"2\"\n  \"10\"\n  \"12\"\n  \"30\"\n  \"32\"\n  \"10\"\n  \"12\"", game.Show());

			// The first clear of the mode opens the next mode; then the mission is left, for its stage
			game.Run("tap LvUpPopUpUi", "wait 0.6");
			Assert.Contains("\"The Hard mode of this mission is open.\"", game.Show());
			game.Run("tap MsgPopUpUi", "wait 3");
			Assert.Contains("\"Stage 101\"", game.Show());
			Assert.Equal(53, player._exp);
			Assert.Equal(2, player._lv);
			Assert.Equal(27, GameServer.MissionEndpoints.GetEnergy(player));
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void APlayersFirstClearOffersTheMissionTipsPage()
	{
		using (GameSession game = new GameSession())
		{
			PlayToTheResult(game, 0);
			WebViewObject.Reset();
			game.Run("tap MissionAcquiredItemCalPopUpUi", "wait 0.6");
			Assert.Contains("\"Your first clear! Read the tips on what to do next?\"", game.Show());
			game.Run("tap ConfirmBt", "wait 1");
			Assert.EndsWith("/links/missionTip", WebViewObject.Current);
		}
	}
}
