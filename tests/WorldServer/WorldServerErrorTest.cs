/*
 * Runs the move of a regional account to the world server into each error answer it can meet. The
 * world-server accounts come from ServerOptions._accounts, and the regional one is saved on the
 * device through WorldServerTest.SavedAccount. Each test waits for the title, taps it, then taps
 * OKBt. It checks both the pop-up text and the server state: the account's _nation stays 1 while
 * the move is held up and becomes 0 once it goes through. Taken names are asked for again, in
 * turn.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The migration's error answers, as the transfer screen and its popups show them
[Collection("Engine")]
public class WorldServerErrorTest
{
	[Fact]
	public void ALeaderNameTakenOnTheWorldServerAsksForAnother()
	{
		// The world account's leader name Lee is the same as the regional player's name, so the
		// move stops at the name pop-up.
		using (GameSession game = new GameSession(o => o._accounts.Add("0:lee01:pass5678:Lee")))
		{
			GameServer.Account account = WorldServerTest.SavedAccount(game, 1, 3, "fb-kim", null, "Lee");
			game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap OKBt", "wait 2");
			string screen = game.Show();
			Assert.Contains("[WorldServerOverlapNamePopUpUi]", screen);
			Assert.Contains("\"Leader name taken\"", screen);
			Assert.Contains("\"Lee\"", screen);
			Assert.Equal(1, account._nation);

			// "ParkOfTheSouth" has 14 characters, over the limit of 10, so it is refused. "Park"
			// goes through and becomes the player's name.
			game.Run("type NewNameIn ParkOfTheSouth", "tap CreateAccountBt", "wait 1");
			Assert.Contains("A name has at most 10 characters.", game.Show());

			game.Run("type NewNameIn Park", "tap CreateAccountBt", "wait 2");
			Assert.Contains("Your account has moved to the world server.", game.Show());
			Assert.Equal(0, account._nation);
			Assert.Equal("Park", game._server._state._players[account._playerId]._name);
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void AnAccountNameAndALeaderNameTakenThereAreAskedForInTurn()
	{
		using (GameSession game = new GameSession(o => o._accounts.Add("0:choi01:other999:Choi")))
		{
			// Both the login id choi01 and the leader name Choi already exist on the world server;
			// the account name is asked for first.
			GameServer.Account account = WorldServerTest.SavedAccount(game, 1, 4, "choi01", "pass1234", "Choi");
			game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap OKBt", "wait 2");
			string screen = game.Show();
			Assert.Contains("\"Account name taken\"", screen);
			Assert.Contains("\"choi01\"", screen);

			// "ch" has 2 characters, under the range of 4 to 14. "Choi02" clears that check, and
			// the leader name clash then shows next.
			game.Run("type NewNameIn ch", "tap CreateAccountBt", "wait 1");
			Assert.Contains("An account name has 4 to 14 letters or digits.", game.Show());

			game.Run("type NewNameIn Choi02", "tap CreateAccountBt", "wait 2");
			Assert.Contains("\"Leader name taken\"", game.Show());

			game.Run("type NewNameIn ChoiK", "tap CreateAccountBt", "wait 2");
			Assert.Contains("Your account has moved to the world server.", game.Show());
			Assert.Equal(0, account._nation);
			// The new login id is stored in lower case: "Choi02" becomes "choi02".
			Assert.Equal("choi02", account._loginId);
			Assert.Equal("ChoiK", game._server._state._players[account._playerId]._name);
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void TheSameSignInOnTheWorldServerIsReplacedOnlyWhenAsked()
	{
		// Same login id and password on the world server, with a player of level 15, as the info
		// pop-up shows.
		using (GameSession game = new GameSession(o => o._accounts.Add("0:kim01:pass1234:KimW:15")))
		{
			GameServer.ServerState state = game._server._state;
			long worldPlayerId = state._players.Keys.Single();
			GameServer.Account account = WorldServerTest.SavedAccount(game, 1, 4, "kim01", "pass1234", "Kim");
			game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap OKBt", "wait 2");
			string screen = game.Show();
			Assert.Contains("[WorldServerInfoPopUpUi]", screen);
			Assert.Contains("plays KimW (level 15) on the world server", screen);
			Assert.Equal(1, account._nation);

			game.Run("tap ConfirmBt", "wait 2");
			Assert.Contains("Your account has moved to the world server.", game.Show());
			Assert.Equal(0, account._nation);
			// Confirming replaces the world account: only the moved account remains on nation 0,
			// and the world player is removed.
			Assert.Equal(account, state._accounts.Values.Single(a => a._nation == 0));
			Assert.False(state._players.ContainsKey(worldPlayerId));
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void GoingOnWithTheWorldServersGameLeadsToItsLogin()
	{
		using (GameSession game = new GameSession(o => o._accounts.Add("0:kim01:pass1234:KimW:15")))
		{
			GameServer.Account account = WorldServerTest.SavedAccount(game, 1, 4, "kim01", "pass1234", "Kim");
			// Cancelling keeps both accounts and leaves the regional one on nation 1, while the
			// device's saved nation switches to 0 and the login screen opens.
			game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap OKBt", "wait 2", "tap CancelBt", "wait 3");
			Assert.Contains("[LogInUi]", game.Show());
			Assert.Equal(0, SaveMgr.LoadNationType());
			Assert.Equal(1, account._nation);
			Assert.Equal(2, game._server._state._accounts.Count);
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void AGuestCannotMove()
	{
		using (GameSession game = new GameSession())
		{
			// An account of kind 0 with the device id as login and no password; the move is
			// refused, and confirming returns to LogInUi.
			GameServer.Account account = WorldServerTest.SavedAccount(game, 1, 0, SystemInfo.deviceUniqueIdentifier, null, "Kim");
			game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap GuestBt", "wait 2", "tap OKBt", "wait 2");
			Assert.Contains("A guest account cannot move.", game.Show());
			Assert.Equal(1, account._nation);

			game.Run("tap ConfirmBt", "wait 2");
			Assert.Contains("[LogInUi]", game.Show());
			Assert.Empty(game._errors);
		}
	}
}
