/*
 * Tests the rules Home depends on, through the client's screens and by calling HomeEndpoints
 * directly. The server's clock is replaced through _clock, so calendar days, months and repeat
 * calls on the same day can be set exactly. The badge test seeds server state before login and
 * compares each badge's number with the sum it should count.
 */
using System;
using UnityEngine;
using Xunit;

// The rules that Home rests on: the daily stamp shows once a calendar day, and the badges count what the server holds
[Collection("Engine")]
public class HomeRulesTest
{
	/// <summary>
	/// The move event is sent with no sender and asks the root UI to show Home again, as when
	/// returning from another screen.
	/// </summary>
	static void MoveHome(GameSession game)
	{
		CvEventMgr.SendMoveUiEvent(null, new CvEventMgr.MoveUiEventArgs(UiId.HomeUi));
		game.Run("wait 3");
	}

	[Fact]
	public void TheDailyStampShowsOnTheFirstVisitOfTheDayOnly()
	{
		using (GameSession game = new GameSession())
		{
			HomeTest.AddPlayer(game, "Alice");
			HomeTest.LogInToHome(game);
			Assert.Contains("\"1\"", HomeTest.Block(game.Show(), "DailyStampUi"));

			game.Run("tap BackBt", "wait 1");
			MoveHome(game);
			// Block returns null when no DailyStampUi object is on screen.
			Assert.Null(HomeTest.Block(game.Show(), "DailyStampUi"));
		}
	}

	[Fact]
	public void ANewCalendarDayShowsTheStampAgainThoughLessThanADayHasPassed()
	{
		using (GameSession game = new GameSession())
		{
			// The clock starts yesterday at 23:00 UTC. Ten hours later it is 09:00 today: less
			// than a day apart, but a new calendar day, so stamp 2 shows.
			DateTime yesterdayLate = DateTime.UtcNow.Date.AddDays(-1).AddHours(23);
			game._server._homeEndpoints._clock = () => yesterdayLate;
			HomeTest.AddPlayer(game, "Alice");
			HomeTest.LogInToHome(game);
			Assert.Contains("\"1\"", HomeTest.Block(game.Show(), "DailyStampUi"));
			// The client saves when it last showed the stamp, and that date matches the server
			// clock's date.
			Assert.Equal(yesterdayLate.Date, SaveMgr.LoadLastViewedTimeDailyRewardUi().Date);

			// Ten hours later: today, 09:00
			game._server._homeEndpoints._clock = () => yesterdayLate.AddHours(10);
			game.Run("tap BackBt", "wait 1");
			MoveHome(game);
			Assert.Contains("\"2\"", HomeTest.Block(game.Show(), "DailyStampUi"));
		}
	}

	[Fact]
	public void TheAttendanceCountsOnceADayAndAnewEachMonth()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = HomeTest.AddPlayer(game, "Alice");
			string path = "/players/" + player._playerId + "/getPlayerStatus";
			// The fixed clock falls on the second-last day of a 31-day month.
			DateTime now = new DateTime(2026, 3, 30, 8, 0, 0, DateTimeKind.Utc);
			game._server._homeEndpoints._clock = () => now;
			Assert.Equal(1, game._server._homeEndpoints.GetPlayerStatus(path).attendCalendar.attendCnt);
			// A second status call on the same day does not count again.
			Assert.Equal(1, game._server._homeEndpoints.GetPlayerStatus(path).attendCalendar.attendCnt);

			now = now.AddDays(1);
			var calendar = game._server._homeEndpoints.GetPlayerStatus(path).attendCalendar;
			Assert.Equal(2, calendar.attendCnt);
			// The next day's call gives a count of 2 and a calendar of 31 rewards.
			Assert.Equal(31, calendar.rewards.Count);

			// Two more days reach the next month, where the count starts again at 1.
			now = now.AddDays(2);
			Assert.Equal(1, game._server._homeEndpoints.GetPlayerStatus(path).attendCalendar.attendCnt);
		}
	}

	[Fact]
	public void TheBadgesCountTheGiftsRaidsQuestRewardsAndUnreadMessages()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = HomeTest.AddPlayer(game, "Alice");
			// Two gifts and one event gift make the gift badge 3. The four rooms make the raid
			// badge 4.
			game._server._homeEndpoints.AddGift(player);
			game._server._homeEndpoints.AddGift(player);
			player._home._eventGifts.Add(new());
			for (int i = 0; i < 4; i++) {
				game._server._raidEndpoints.OpenRoom(player, 100);
			}
			// The quests are dated today so the cleared mission counts. One cleared mission plus
			// one event reward makes the quest badge 2.
			player._dailyQuests = new GameServer.PlayerDailyQuests { _day = DateTime.UtcNow.Date, _missionsCleared = 1 };
			player._home._dailyQuestEventRewardCnt = 1;
			// One comment plus two strike logs make the message badge 3.
			player._home._commentMsgs.Add(1000L);
			player._home._strikeLogMsgs.Add(2000L);
			player._home._strikeLogMsgs.Add(3000L);
			HomeTest.LogInToHome(game);

			string screen = game.Show();
			Assert.Contains("\"3\"", HomeTest.Block(screen, "GiftBt"));
			Assert.Contains("\"4\"", HomeTest.Block(screen, "RaidBt"));
			Assert.Contains("\"2\"", HomeTest.Block(screen, "QuestBt"));
			Assert.Contains("\"3\"", HomeTest.Block(screen, "MsgBt"));

			// A count of 0 hides the badge's number
			player._home._gifts.Clear();
			player._home._eventGifts.Clear();
			// The input code event makes Home ask the server for its counts again, which are now
			// empty.
			ClCvEventMgr.SendInputCodeEvent();
			game.Run("wait 2");
			// The exact block has no number line, so a zero count hides the badge rather than
			// showing "0".
			Assert.Equal("[GiftBt]\n  (tap GiftBt)\n  \"Gifts\"\n", HomeTest.Block(game.Show(), "GiftBt"));
		}
	}

	[Fact]
	public void TheWebNoticeAndTheDaysGreetingComeOnceADay()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = HomeTest.AddPlayer(game, "Alice");
			GameServer.HomeEndpoints home = game._server._homeEndpoints;
			string prefix = "/players/" + player._playerId;
			DateTime now = new DateTime(2026, 5, 10, 12, 0, 0, DateTimeKind.Utc);
			home._clock = () => now;
			// With no notice URL set, there is nothing to view.
			Assert.False(home.GetWebNotice(prefix + "/getWebNotice").canView);

			home._webNoticeUrl = game._server._url + "/links/notice";
			Assert.True(home.GetWebNotice(prefix + "/getWebNotice").canView);
			// Each call marks the day as seen, so the second call on the same day returns false,
			// and so does the day's greeting.
			Assert.False(home.GetWebNotice(prefix + "/getWebNotice").canView);
			Assert.True(home.GetLoginPopUp(prefix + "/getLoginPopUp").dayConnect);
			Assert.False(home.GetLoginPopUp(prefix + "/getLoginPopUp").dayConnect);

			// A day later both the notice and the greeting come again.
			now = now.AddDays(1);
			Assert.True(home.GetWebNotice(prefix + "/getWebNotice").canView);
			Assert.True(home.GetLoginPopUp(prefix + "/getLoginPopUp").dayConnect);
		}
	}

	[Fact]
	public void TheStrikeTargetsAreTheOtherPlayersWhoHoldThePiece()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.HomeEndpoints home = game._server._homeEndpoints;
			GameServer.Player alice = HomeTest.AddPlayer(game, "Alice");
			GameServer.Player bob = game._server._state._players[game._server._state.AddAccount(0, 3, "fb-bob", null, "b", 0)._playerId];
			GameServer.Player carol = game._server._state._players[game._server._state.AddAccount(0, 3, "fb-carol", null, "c", 0)._playerId];
			bob._name = "Bob";
			carol._name = "Carol";
			// Two players hold piece 2 of the same item, and the third holds piece 4.
			home.AddDnaPiece(alice, 30000001, 2, 1);
			home.AddDnaPiece(bob, 30000001, 2, 1);
			home.AddDnaPiece(carol, 30000001, 4, 1);

			// The requester is left out of the result. Only the other holder of piece 2 is
			// returned, and an item that no player holds gives an empty list.
			var targets = home.FindDnaPlayers("/players/" + alice._playerId + "/findDnaPlayers",
				"{\"compItemId\":30000001,\"pieceNo\":2,\"count\":5,\"tutorial\":false}");
			Assert.Equal("Bob", Assert.Single(targets).name);
			Assert.Empty(home.FindDnaPlayers("/players/" + alice._playerId + "/findDnaPlayers",
				"{\"compItemId\":30000002,\"pieceNo\":2,\"count\":5,\"tutorial\":false}"));
		}
	}
}
