using System;
using System.Collections.Generic;
using Xunit;

// The mission jobs as the mission screen asks for them (the screens are not written yet: the test sends the screen's
// requests, through the program as it runs, against the game server stand-in)
[Collection("Engine")]
public class MissionTest
{
	// A world-server player with that energy left (-1 full), logged in from the title with the saved account
	internal static GameServer.Player LoggedIn(GameSession game, int energy = -1)
	{
		GameServer.Account account = WorldServerTest.SavedAccount(game, 0, 4, "kim", "secret", "Kim");
		if (energy >= 0)
			game._server._state._players[account._playerId]._energySpent = 30 - energy;
		game.Run("wait 3", "tap TitleSceneUi", "wait 3");
		return game._server._state._players[account._playerId];
	}

	internal static ClCvEventMgr.ResEnterMissionEventArgs Enter(GameSession game, int missionId, int missionLv)
	{
		ClCvEventMgr.ResEnterMissionEventArgs res = null;
		ClCvEventMgr.SendReqEnterMissionEvent(new ClCvEventMgr.ReqEnterMissionEventArgs(missionId, missionLv),
			e => res = (ClCvEventMgr.ResEnterMissionEventArgs)e);
		game.Run("wait 1");
		return res;
	}

	// One spin whose reels stop on the centre line as given (the other lines miss)
	internal static ClCvEventMgr.ResCmResultDataCvEventArgs Spin(GameSession game, int missionId, params int[] centre)
	{
		ClCvEventMgr.SendReqCmStartSpinEvent(null);
		Dictionary<SlotMatchLineType, List<int>> stops = new Dictionary<SlotMatchLineType, List<int>>();
		stops[SlotMatchLineType.Top] = new List<int> { 1, 2, 4 };
		stops[SlotMatchLineType.Center] = new List<int>(centre);
		stops[SlotMatchLineType.Bottom] = new List<int> { 4, 2, 1 };
		ClCvEventMgr.ResCmResultDataCvEventArgs res = null;
		ClCvEventMgr.SendReqCmResultDataCvEvent(new ClCvEventMgr.ReqCmResultDataCvEventArgs(missionId, SmModeType.NewNormal, null, stops),
			e => res = (ClCvEventMgr.ResCmResultDataCvEventArgs)e);
		return res;
	}

	internal static long Coin(GameSession game, int missionId)
	{
		ClCvEventMgr.ResMissionDataCvEventArgs res = null;
		ClCvEventMgr.SendReqMissionDataCvEvent(new ClCvEventMgr.ReqMissionDataCvEventArgs(missionId), e => res = (ClCvEventMgr.ResMissionDataCvEventArgs)e);
		return (long)res._missionDataCv._coin;
	}

	[Fact]
	public void APlayerEntersPlaysClearsAndLeavesAMission()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = LoggedIn(game);

			ClCvEventMgr.ResEnterMissionEventArgs enter = Enter(game, 1101001, 0);
			Assert.Equal(EnterMissionResultType.Done, enter._enterMissionType);
			Assert.Equal(25, GameServer.MissionEndpoints.GetEnergy(player));
			Assert.Equal(1101001, player._missionId);
			Assert.Equal(10, Coin(game, 1101001));

			// Three searches: a kaizin card, 3 coins and 2 conquest points each; the spin costs 1
			ClCvEventMgr.ResCmResultDataCvEventArgs spin = Spin(game, 1101001, 1, 1, 1);
			Assert.Single(Assert.IsType<MissionEventSvResultDataCv>(spin._smResultDataCv)._cardDataCvList);
			Assert.Equal(12, Coin(game, 1101001));
			for (int i = 0; i < 4; i++) {
				Assert.False(spin._isLvCleared);
				spin = Spin(game, 1101001, 1, 1, 1);
			}
			Assert.True(spin._isLvCleared);
			Assert.Equal(20, Coin(game, 1101001));

			ClCvEventMgr.ResCaledMissionAcquiredItemEventArgs result = null;
			ClCvEventMgr.SendReqCaledMissionAcquiredItemEvent(e => result = (ClCvEventMgr.ResCaledMissionAcquiredItemEventArgs)e);
			MissionAcquiredItemCvData cv = result._missionAcquiredItemCvData;
			Assert.Equal(200, (long)cv._money);
			Assert.Equal(5, (int)cv._exp);
			Assert.Equal(100, (int)cv._clearMoney);
			Assert.Equal(new List<int> { 1 }, cv._clearItem);
			Assert.Equal(5, cv._kaizinCardDataList.Count);

			ClCvEventMgr.ResExitMissionEventArgs exit = null;
			ClCvEventMgr.SendReqExitMissionEvent(new ClCvEventMgr.ReqExitMissionEventArgs(true, cv), e => exit = (ClCvEventMgr.ResExitMissionEventArgs)e);
			game.Run("wait 1");
			Assert.Equal(1101001, exit._missionId);
			Assert.Equal(-1, player._missionId);
			Assert.Equal(300, player._money);
			Assert.Equal(5, player._exp);
			Assert.Equal(5, player._kaizinCards.Count);
			Assert.Equal(1, player._normalItems[1]);
			Assert.Equal(1, player._areas[1].stages[0].missions[0].repeat);
		}
	}

	[Fact]
	public void WithTooLittleEnergyTheMissionIsNotEntered()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = LoggedIn(game, 3);
			Assert.Equal(EnterMissionResultType.NotEnoughEnergy, Enter(game, 1101001, 0)._enterMissionType);
			Assert.Equal(EnterMissionResultType.ExceedMaxEnergy, Enter(game, 1102002, 0)._enterMissionType);
			Assert.Equal(-1, player._missionId);
			Assert.Equal(3, GameServer.MissionEndpoints.GetEnergy(player));
		}
	}

	[Fact]
	public void OutOfCoinsThePlayerRevivesWithEnergy()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = LoggedIn(game);
			Enter(game, 1101001, 0);
			for (int i = 0; i < 10; i++) {
				Spin(game, 1101001, 1, 2, 5);
			}
			Assert.Equal(0, Coin(game, 1101001));

			ClCvEventMgr.ResResurrectFromEnergyEventArgs revive = null;
			ClCvEventMgr.SendReqResurrectFromEnergyEvent(null, e => revive = (ClCvEventMgr.ResResurrectFromEnergyEventArgs)e);
			game.Run("wait 1");
			Assert.False(revive._notEnoughEnergy);
			Assert.Equal(20, GameServer.MissionEndpoints.GetEnergy(player));
			Assert.Equal(10, Coin(game, 1101001));
		}
	}

	[Fact]
	public void FromTheMissionTabAPlayerChoosesAMissionAndPlaysItToItsResult()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = LoggedIn(game);
			// The tab's move (the bottom menu comes with the home screen)
			CvEventMgr.SendMoveUiEvent(null, new CvEventMgr.MoveUiEventArgs(UiId.MissionSelectSceneUi));
			game.Run("wait 2");
			Assert.Contains("\"Area 1\"", game.Show());
			game.Run("tap Area1", "wait 1", "tap Stage1101", "wait 1", "tap Mission1101001", "wait 1");
			string screen = game.Show();
			Assert.Contains("\"Mission 1 (energy 5)\"", screen);
			Assert.Contains("\"Normal: energy 5\"", screen);
			Assert.Contains("\"Hard: locked (clear the mode before)\"", screen);

			game.Run("tap ModeBt0", "wait 3");
			Assert.Contains("\"Coins 10\"", game.Show());
			Assert.Equal(25, GameServer.MissionEndpoints.GetEnergy(player));

			for (int i = 0; i < 100 && !game.Show().Contains("Mission cleared!"); i++) {
				game.Run(game.Show().Contains("Out of coins") ? "tap ReviveBt" : "tap SpinBt", "wait 0.1");
			}
			Assert.Contains("Mission cleared!", game.Show());
			game.Run("tap ConfirmBt", "wait 3");
			screen = game.Show();
			Assert.Contains("[MissionSelectSceneUi]", screen);
			Assert.Contains("\"Stage 101\"", screen);
			Assert.Equal(1, player._areas[1].stages[0].missions[0].repeat);
			Assert.True(player._exp > 0);

			game.Run("tap Mission1101001", "wait 1");
			Assert.Contains("\"Hard: energy 5\"", game.Show());
		}
	}
}
