using System;
using System.Collections.Generic;
using Xunit;

// The mission's jobs: the screens from the mission tab on, and the client logic's requests as the mission screen sends
// them, through the program as it runs, against the game server stand-in
[Collection("Engine")]
public class MissionTest
{
	// A world-server player with that energy left (-1 full), logged in from the title with the saved account
	internal static GameServer.Player LoggedIn(GameSession game, int energy = -1, int ec = 0, string cards = null)
	{
		GameServer.Account account = WorldServerTest.SavedAccount(game, 0, 4, "kim", "secret", "Kim");
		if (cards != null)
			new GameServer.InventoryEndpoints(game._server._state).AddKaizinCards(game._server._state._players[account._playerId], cards);
		game._server._state._players[account._playerId]._countryCode = "JP";
		game._server._state._players[account._playerId]._ec = ec;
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
			CardDataCv drawn = Assert.Single(Assert.IsType<MissionEventSvResultDataCv>(spin._smResultDataCv)._cardDataCvList);
			// a whole card: its type, rarity and stats
			KaizinCardDbData row = KaizinCardDbMgr.Instance.GetKaizinCardDbData((int)drawn._id);
			Assert.True(row.kaizinType > 0 && row.rarityType > 0 && row.atk > 0 && row.guts > 0);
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

	// A mission left running is taken up at the next start from what the device kept: its mode, coins and conquest
	[Fact]
	public void AMissionLeftRunningIsTakenUpAtTheNextStart()
	{
		string prefs = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		long coin;
		using (GameSession game = new GameSession(null, prefs))
		{
			LoggedIn(game);
			Enter(game, 1101002, 1);
			Spin(game, 1101002, 1, 1, 1);
			Spin(game, 1101002, 1, 1, 1);
			coin = Coin(game, 1101002);
		}
		using (GameSession game = new GameSession(null, prefs))
		{
			GameServer.Account account = WorldServerTest.SavedAccount(game, 0, 4, "kim", "secret", "Kim");
			GameServer.Player player = game._server._state._players[account._playerId];
			player._countryCode = "JP";
			player._missionId = 1101002;
			player._missionLv = 1;
			game.Run("wait 3", "tap TitleSceneUi", "wait 3");
			Assert.Contains("\"Coins " + coin + "\"\n  \"Conquest 4/18\"", game.Show());
			Assert.Contains("(tap SpinBt)", game.Show());
			// and is played on to its clear (7 three-searches more)
			ClCvEventMgr.ResCmResultDataCvEventArgs spin = null;
			for (int i = 0; i < 7; i++)
				spin = Spin(game, 1101002, 1, 1, 1);
			Assert.True(spin._isLvCleared);
			Assert.Empty(game._errors);
		}
		System.IO.Directory.Delete(prefs, true);
	}

	// From the mission tab's scene, through the area's tile and the stage, to mission 1101002's mode popup
	internal static void ToModePopUp(GameSession game)
	{
		game.Run("tap BackBt", "wait 1", "tap MissionTabBt", "wait 2", "tap Area1", "wait 1", "tap Stage1101", "wait 1", "tap Mission1101002", "wait 1");
	}

	// In mission 1101002 (normal mode) out of coins: the spins that missed are sent as the screen would
	static GameServer.Player OutOfCoins(GameSession game, int energy, int potions = 0)
	{
		GameServer.Player player = LoggedIn(game, energy);
		// Energy potions won before, as a reply told the client (Entity is in the server's assembly too)
		player._normalItems[1] = potions;
		object uc = Newtonsoft.Json.JsonConvert.DeserializeObject("{\"normalItemStacks\":[{\"itemId\":1,\"delta\":" + potions + "}]}", typeof(ClientLogic).Assembly.GetType("Entity.UnifiedChanged"));
		typeof(ClientLogic).GetMethod("UpdateUnifiedChanged").Invoke(ClCvCommonInterface.Instance._clCtrl._clientLogic, new[] { uc });
		ToModePopUp(game);
		game.Run("tap ModeBt0", "wait 3");
		while (Coin(game, 1101002) > 0)
			Spin(game, 1101002, 1, 2, 5);
		CvEventMgr.SendUpdateMissionUiEvent();
		game.Run("wait 1");
		return player;
	}

	[Fact]
	public void FromTheMissionTabAPlayerChoosesAMissionAndSpinsToItsResult()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = LoggedIn(game);
			game.Run("tap BackBt", "wait 1", "tap MissionTabBt", "wait 2");
			Assert.Contains("[Area1]\n  (tap Area1)\n  \"The Outskirts\"", game.Show());
			game.Run("tap Area1", "wait 1", "tap Stage1101", "wait 1", "tap Mission1101002", "wait 1");
			// The modes with their clear money, energy and exchange rate; hard is locked before normal's clear
			string screen = game.Show();
			Assert.Contains("[ModeBt0]\n  (tap ModeBt0)\n  \"Normal\"\n  \"x10\"\n  \"120\"\n  \"6\"", screen);
			game.Run("tap ModeBt1", "wait 1");
			Assert.Contains("[MissionModeSelectPopUpUi]", game.Show());
			Assert.Equal(-1, player._missionId);

			game.Run("tap ModeBt0", "wait 3", "tap SlotInfoBt", "wait 1");
			screen = game.Show();
			Assert.Contains("\"Coins 10\"", screen);
			Assert.Contains("\"Three search: coins and a kaizin card\"", screen);
			Assert.Equal(24, GameServer.MissionEndpoints.GetEnergy(player));

			// Each spin stops on a three-search (the logic's next pattern, told to the screen as the logic does): a kaizin
			// card, 3 coins for the 1 that the spin costs, and 2 conquest points; the sixth clears the mission
			game.Run("tap MissionMatchSlotInfoUi", "wait 1");
			for (int i = 0; i < 6; i++) {
				ClCvEventMgr.SendResGetInfoEvent_ConquestMachUi(new ClCvEventMgr.ResGetInfoEvent_ConquestMachUiArgs(3, new List<int>(), 1101002));
				game.Run("tap SpinBt", "wait 1");
				if (i == 0) {
					Assert.Contains("\"Coins 12\"\n  \"Conquest 2/12\"\n  \"ThreeSearch! Kaizin card 10000001\"", game.Show());
					Assert.Contains("[ConquestMach]\n  \"1\"\n  \"1\"\n  \"1\"\n  (tap SpinBt)", game.Show());
				}
			}
			Assert.Contains("[MissionAcquiredItemCalPopUpUi]", game.Show());
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void OutOfCoinsTheFailPopUpRevivesWithEnergy()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = OutOfCoins(game, -1);
			string screen = game.Show();
			Assert.Contains("[MissionFailPopUpUi]", screen);
			Assert.Contains("\"Energy needed\"\n  \"6\"\n  \"Your energy\"\n  \"24\"", screen);

			game.Run("tap RecoverFromEnergyBt", "wait 1");
			screen = game.Show();
			Assert.DoesNotContain("[MissionFailPopUpUi]", screen);
			Assert.Contains("\"Coins 10\"", screen);
			Assert.Contains("(tap SpinBt)", screen);
			Assert.Equal(18, GameServer.MissionEndpoints.GetEnergy(player));
		}
	}

	[Fact]
	public void WithTooLittleEnergyToReviveTheMissionIsGivenUp()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = OutOfCoins(game, 8);
			game.Run("tap RecoverFromEnergyBt", "wait 1");
			Assert.Contains("\"Not enough energy, and no energy potion.\"", game.Show());
			game.Run("wait 1", "tap MsgPopUpUi", "wait 3");
			string screen = game.Show();
			Assert.Contains("\"Choose an area\"", screen);
			Assert.Equal(-1, player._missionId);
			Assert.Equal(2, GameServer.MissionEndpoints.GetEnergy(player));
		}
	}

	[Fact]
	public void WithTooLittleEnergyAnEnergyPotionFillsItForTheRevival()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = OutOfCoins(game, 8, 1);
			game.Run("tap RecoverFromEnergyBt", "wait 1");
			Assert.Contains("\"Not enough energy. Use an energy potion?\"\n  \"x1\"", game.Show());
			game.Run("tap YesBt", "wait 1");
			string screen = game.Show();
			Assert.Contains("\"Coins 10\"", screen);
			Assert.Contains("(tap SpinBt)", screen);
			Assert.Equal(24, GameServer.MissionEndpoints.GetEnergy(player));
			Assert.Equal(0, player._normalItems[1]);
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void WithTooLittleEnergyTheModePopUpEntersNoMission()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = LoggedIn(game, 3);
			// The first mission, refused, starts not its tutorial either: the mission select goes on
			game.Run("tap BackBt", "wait 1", "tap MissionTabBt", "wait 2", "tap Area1", "wait 1", "tap Stage1101", "wait 1", "tap Mission1101001", "wait 1", "tap ModeBt0", "wait 1");
			Assert.Contains("\"Not enough energy.\"", game.Show());
			Assert.False(ClCvCommonInterface._sceneEvtUiCtrl.IsDoingTutorial());
			// A mission that takes more than the most energy that the player can hold
			game.Run("wait 1", "tap MsgPopUpUi", "tap BackBt", "wait 1", "tap Stage1102", "wait 1", "tap Mission1102002", "wait 1", "tap ModeBt0", "wait 1");
			Assert.Contains("\"This mission takes more energy than you can hold.\"", game.Show());
			Assert.Equal(-1, player._missionId);
			Assert.Equal(3, GameServer.MissionEndpoints.GetEnergy(player));
		}
	}
}
