using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The home screen's jobs, as a person runs them after login, against the game server stand-in
[Collection("Engine")]
public class HomeTest
{
	// A player who has chosen a character (a name) and a country, with the account saved on this device: a touch on
	// the title logs in and moves to Home
	internal static GameServer.Player AddPlayer(GameSession game, string name)
	{
		// The device id ties the account to this device. Its type 3 matches the account type saved
		// below, so the title logs it in without the login form.
		GameServer.Account account = game._server._state.AddAccount(0, 3, "fb-" + name.ToLower(), null, SystemInfo.deviceUniqueIdentifier, 0);
		GameServer.Player player = game._server._state._players[account._playerId];
		player._name = name;
		player._countryCode = "JP";
		SaveMgr.SaveAccountType(3);
		SaveMgr.SaveAccountId(account._loginId);
		return player;
	}

	internal static void LogInToHome(GameSession game)
	{
		game.Run("wait 3", "tap TitleSceneUi", "wait 3");
		// A login that stops anywhere but Home fails here, before the test's own asserts.
		Assert.Equal(UiId.HomeUi, ClCvCommonInterface._rootUiCtrl._curSceneUiId);
	}

	// The lines that `show` prints for the object of that name, up to the next object
	internal static string Block(string screen, string name)
	{
		// Block looks for the header "[name]\n" and returns null when it is absent. The block ends
		// just after the newline before the next "[". For example, with "[A]\n  x\n[B]\n" and name
		// A, i is 0 and j is 7, giving "[A]\n  x\n".
		int i = screen.IndexOf("[" + name + "]\n", StringComparison.Ordinal);
		if (i < 0) {
			return null;
		}
		int j = screen.IndexOf("\n[", i + 1, StringComparison.Ordinal);
		// With no object after it, the block runs to the end of the screen.
		return j < 0 ? screen.Substring(i) : screen.Substring(i, j - i + 1);
	}

	[Fact]
	public void HomeShowsTheLeaderTheFiguresAndTheServersCounts()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = AddPlayer(game, "Alice");
			player._money = 1200;
			player._ec = 35;
			player._lv = 12;
			game._server._homeEndpoints.AddGift(player);
			game._server._homeEndpoints.AddGift(player);
			LogInToHome(game);

			string screen = game.Show();
			Assert.Contains("\"Alice\"", Block(screen, "LeaderUi"));
			Assert.Contains("\"" + CapDbMgr.GetCap("leader_name_1") + "\"", Block(screen, "LeaderUi"));
			Assert.Contains("\"Lv 12\"", Block(screen, "LeaderUi"));
			string topMenu = Block(screen, "TopMenuUi");
			Assert.Contains("\"Lv 12\"", topMenu);
			Assert.Contains("\"1200\"", topMenu);
			Assert.Contains("\"35\"", topMenu);
			// The expected energy comes from the same MissionEndpoints helpers the server answers
			// with.
			Assert.Contains("\"" + GameServer.MissionEndpoints.GetEnergy(player) + "/" + GameServer.MissionEndpoints.GetMaxEnergy(player) + "\"", topMenu);
			Assert.Contains("\"2\"", Block(screen, "GiftBt"));
			Assert.Contains("(tap HomeTabBt)", screen);
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void TheFirstVisitShowsTheWebNoticeThenTheDailyStampThenTheAidesGreeting()
	{
		using (GameSession game = new GameSession())
		{
			// WebViewObject keeps its state outside the session, so it is reset before the notice
			// is checked.
			WebViewObject.Reset();
			AddPlayer(game, "Alice");
			game._server._homeEndpoints._webNoticeUrl = game._server._url + "/links/notice";
			LogInToHome(game);
			Assert.Equal(game._server._url + "/links/notice", WebViewObject.Current);
			Assert.DoesNotContain("[AchievementUi]", game.Show());

			// Escape closes the web view rather than opening the exit popup, and the daily stamp
			// card follows.
			game.Run("key escape", "wait 2");
			string screen = game.Show();
			Assert.Null(WebViewObject.Current);
			Assert.DoesNotContain("[GameExitPopUpUi]", screen);
			Assert.Contains("\"1\"", Block(screen, "DailyStampUi"));

			// Closing the stamp brings the aide's greeting for the day's first connection, still
			// with no achievement popup.
			game.Run("tap BackBt", "wait 2");
			screen = game.Show();
			Assert.DoesNotContain("[AchievementUi]", screen);
			Assert.Contains(CapDbMgr.GetCap("aide_notice_day_connect"), Block(screen, "AideNoticeUi"));
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void TheSpecialPacksOnSaleShowAsIcons()
	{
		using (GameSession game = new GameSession())
		{
			AddPlayer(game, "Alice");
			LogInToHome(game);
			Assert.Contains("(tap SpecialPackHomeIconBtUi0)", game.Show());
			// Exactly one package product is held, which matches the single icon.
			Assert.Single(ClCvCommonInterface.Instance._clCtrl._clientLogic._eCPackageProduct);
		}
	}

	[Fact]
	public void TheShopButtonMovesToTheShopsItems()
	{
		using (GameSession game = new GameSession())
		{
			AddPlayer(game, "Alice");
			LogInToHome(game);
			game.Run("tap BackBt", "wait 1", "tap ShopBt", "wait 3");
			Assert.Equal(UiId.ShopSceneUi, ClCvCommonInterface._rootUiCtrl._curSceneUiId);
		}
	}

	[Fact]
	public void APushShowsTheRaidsOpen()
	{
		using (GameSession game = new GameSession())
		{
			AddPlayer(game, "Alice");
			LogInToHome(game);
			Assert.DoesNotContain("\"3\"", Block(game.Show(), "RaidBt"));

			// The raid count is set on the client directly, and the push event makes Home redraw
			// the raid badge from it.
			ClCvCommonInterface.Instance._clCtrl._clientLogic._raidCount = 3;
			CvEventMgr.SendPushEvent(null, new CvEventMgr.PushEventArgs("A raid boss appeared"));
			game.Run("wait 1");
			Assert.Contains("\"3\"", Block(game.Show(), "RaidBt"));
		}
	}

	[Fact]
	public void AnInputCodeAsksTheAgitStatusAgain()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = AddPlayer(game, "Alice");
			LogInToHome(game);
			Assert.DoesNotContain("\"1\"", Block(game.Show(), "GiftBt"));

			// A gift added after login shows on the badge only once the input code event has asked
			// again.
			game._server._homeEndpoints.AddGift(player);
			ClCvEventMgr.SendInputCodeEvent();
			game.Run("wait 2");
			Assert.Contains("\"1\"", Block(game.Show(), "GiftBt"));
		}
	}

	[Fact]
	public void TheBackKeyAsksToQuitWithTheNextStampsReward()
	{
		using (GameSession game = new GameSession())
		{
			AddPlayer(game, "Alice");
			LogInToHome(game);
			// Back closes the stamp card, and escape on Home opens the exit popup.
			game.Run("tap BackBt", "wait 1", "key escape", "wait 1");
			string exit = Block(game.Show(), "GameExitPopUpUi");
			Assert.NotNull(exit);
			// Day 1 is stamped: the popup names day 2's reward, money
			Assert.Contains("\"" + CapDbMgr.GetCap("reward_type_money") + "\"", exit);

			// Cancelling closes the popup without asking to quit.
			game.Run("tap CancelBt", "wait 1");
			Assert.Null(Block(game.Show(), "GameExitPopUpUi"));
			Assert.False(PlayerLoop.QuitRequested);

			// Confirming asks the player loop to quit and calls the Android activity's exit
			// method.
			game.Run("key escape", "wait 1", "tap ConfirmBt", "wait 1");
			Assert.True(PlayerLoop.QuitRequested);
			Assert.Contains(AndroidActivity.Calls, c => c.Method == "RalratiaActivityExit");
		}
	}

	[Fact]
	public void ABadgeOtherThanTheQuestsIsStillUnderConstruction()
	{
		using (GameSession game = new GameSession())
		{
			AddPlayer(game, "Alice");
			LogInToHome(game);
			game.Run("tap BackBt", "wait 1", "tap RaidBt", "wait 1");
			// The raid badge is one that answers with an Under Construction message.
			Assert.Contains("Under Construction", Block(game.Show(), "MsgPopUpUi"));
		}
	}

	[Fact]
	public void TheQuestsShowTheDaysProgressAndAClearedMissionsRewardIsTakenOnce()
	{
		using (GameSession game = new GameSession())
		{
			// Mission 1101001 cleared on the mission screen, and left for Home
			GameServer.Player player = MissionResultTest.PlayToTheResult(game, 0);
			// The taps dismiss the mission result popups and the following message, then go to
			// Home through the tab.
			game.Run("tap MissionAcquiredItemCalPopUpUi", "wait 0.6", "tap CancelBt", "wait 1", "tap MissionAcquiredItemCalPopUpUi", "wait 1",
				"tap MsgPopUpUi", "wait 3", "tap HomeTabBt", "wait 2");
			Assert.Contains("\"1\"", Block(game.Show(), "QuestBt"));

			game.Run("tap QuestBt", "wait 2");
			string screen = game.Show();
			// The cleared mission's row ends in AcceptBt1. The unfinished battle row has no
			// button, so AcceptBt2 never appears.
			Assert.Contains("\"Clear a mission\"\n  \"1/1\"\n  \"Reward: 1000 Money\"\n  \"Done\"\n  (tap AcceptBt1)", screen);
			Assert.Contains("\"Fight a battle\"\n  \"0/1\"", screen);
			Assert.DoesNotContain("AcceptBt2", screen);

			int money = player._money;
			game.Run("tap AcceptBt1", "wait 2");
			// The reward of 1000 is paid once, and the row turns to Received with its button gone.
			Assert.Equal(money + 1000, player._money);
			Assert.Contains("\"Clear a mission\"\n  \"1/1\"\n  \"Reward: 1000 Money\"\n  \"Received\"", game.Show());
			Assert.DoesNotContain("AcceptBt1", game.Show());

			// Escape returns to Home, where the top menu shows the new money and the quest badge's
			// 1 is gone.
			game.Run("key escape", "wait 2");
			Assert.Equal(UiId.HomeUi, ClCvCommonInterface._rootUiCtrl._curSceneUiId);
			Assert.Contains("\"" + player._money + "\"", Block(game.Show(), "TopMenuUi"));
			Assert.DoesNotContain("\"1\"", Block(game.Show(), "QuestBt"));
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void ADnaPieceAsksTheServerForTheStrikeTargets()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player alice = AddPlayer(game, "Alice");
			// The player holds two of piece 0, shown as "2" on DnaCodeBt0. The second player holds
			// piece 3.
			game._server._homeEndpoints.AddDnaPiece(alice, 30000001, 0, 2);
			GameServer.Account bobAccount = game._server._state.AddAccount(0, 3, "fb-bob", null, "bobs-phone", 0);
			GameServer.Player bob = game._server._state._players[bobAccount._playerId];
			bob._name = "Bob";
			game._server._homeEndpoints.AddDnaPiece(bob, 30000001, 3, 1);
			LogInToHome(game);
			string screen = game.Show();
			Assert.Contains(CapDbMgr.GetCap("dna_set_name_1"), Block(screen, "AgitUi"));
			Assert.Contains("\"2\"", Block(screen, "DnaCodeBt0"));

			StrikeUiData strikeUiData = null;
			// The handler keeps the first StrikeUiData passed with a move event. The ?? stops
			// later moves from replacing it.
			CvEventMgr.HandleMoveUiEvent += (sender, args) => {
				strikeUiData = strikeUiData ?? ((CvEventMgr.MoveUiEventArgs)args)._uiData as StrikeUiData;
			};
			// DnaCodeBt3 is the piece only the other player holds, so the tap asks the server for
			// its strike targets.
			game.Run("tap BackBt", "wait 1", "tap DnaCodeBt3", "wait 2");
			Assert.NotNull(strikeUiData);
			Assert.Equal("Bob", Assert.Single(strikeUiData._strikeTargetDataCvList)._name);
			// The strike page (PvpTest goes on from it)
			Assert.Equal(UiId.Pvp_DnaPvpPageUi, ClCvCommonInterface._rootUiCtrl._curSceneUiId);
		}
	}
}
