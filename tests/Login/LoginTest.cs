/*
 * Drives whole login journeys through GameSession, which runs scripted "wait", "tap" and "type"
 * steps against the UI and an in-process GameServer. Each test seeds the server's _state, saved
 * settings or environment values, plays the taps a player would make, and then checks four things:
 * the screen text from Show, the server's accounts and players, what SaveMgr persisted, and the
 * client's logged-in player id. The static helpers are shared by every test, and
 * AssertMovedToCharSelect is the common finish for each path that ends at character select. Tests
 * that change process-wide settings restore them in finally blocks, so later tests in the Engine
 * collection start unchanged.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The login jobs, as a person runs them on the title and login screens, against the game server stand-in
[Collection("Engine")]
public class LoginTest
{
	// A new account, or one whose player has no character yet, goes on to the character select
	internal static void AssertMovedToCharSelect(GameSession game)
	{
		// The intro plays first, a line a tap
		for (int i = 0; i < 10 && ClCvCommonInterface._sceneEvtUiCtrl.IsDoingSceneEvent(); i++)
			game.Run("tap SceneEventCoverBt", "wait 1");
		// The loop stops after ten taps at most, so an intro that never ends fails the asserts
		// below instead of hanging. The extra second lets the scene change after the last line
		// settle before the checks.
		game.Run("wait 1");
		Assert.Equal(UiId.CharSelectUi, ClCvCommonInterface._rootUiCtrl._curSceneUiId);
		Assert.Contains("[CharSelectUi]", game.Show());
		// Any entry the session recorded in _errors fails the journey, even when the screen looks
		// right.
		Assert.Empty(game._errors);
	}

	internal static long LoggedInPlayerId()
	{
		// Reads the id from the client's own account data, so it shows which player the client
		// believes it is, apart from the server's records.
		return ClCvCommonInterface.Instance._clCtrl._clientLogic._accountClData._playerId;
	}

	internal static GameServer.Account SingleAccount(GameSession game)
	{
		// Assert.Single both returns the account and fails on zero or several, so callers also
		// prove that no duplicate account was made.
		return Assert.Single(game._server._state._accounts.Values);
	}

	internal static string Md5Hex(string text)
	{
		// Uses the client's own MD5 helper, so expected values match exactly what the client sends
		// and saves, whatever text format that helper produces.
		return ClientCommonFunc.GetMd5Hash(System.Security.Cryptography.MD5.Create(), text);
	}

	[Fact]
	public void ATouchOnTheTitleOpensTheLoginScreen()
	{
		using (GameSession game = new GameSession())
		{
			// The first wait lets the title screen come up before it takes a tap.
			game.Run("wait 3", "tap TitleSceneUi", "wait 2");
			string screen = game.Show();
			Assert.Contains("[LogInUi]", screen);
			Assert.Contains("\"Play as guest\"", screen);
			Assert.DoesNotContain("[TitleSceneUi]", screen);
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void AGuestLoginOnANewDeviceCreatesTheAccountAndSavesIt()
	{
		using (GameSession game = new GameSession())
		{
			game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap GuestBt", "wait 2");
			GameServer.Account account = SingleAccount(game);
			// The guest path stores id type 0 with the device's unique identifier as login id, and
			// saves both locally for the next start.
			Assert.Equal(0, account._idType);
			Assert.Equal(SystemInfo.deviceUniqueIdentifier, account._loginId);
			Assert.Equal(0, SaveMgr.LoadAccountType());
			Assert.Equal(SystemInfo.deviceUniqueIdentifier, SaveMgr.LoadAccountId());
			Assert.Equal(account._playerId, LoggedInPlayerId());
			AssertMovedToCharSelect(game);
		}
	}

	[Fact]
	public void ANewGuestChoosesALeaderANameAndACountryAndReachesHomeAsThatPlayer()
	{
		// The seeded account's player holds the name typed first below, which gives the server a
		// name to refuse.
		using (GameSession game = new GameSession(o => o._accounts.Add("0:bob01:pass456:Bob")))
		{
			game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap GuestBt", "wait 2");
			AssertMovedToCharSelect(game);
			game.Run("tap ConfirmBt");
			// Confirming with no name typed shows a prompt, and the flow stays on this screen.
			Assert.Contains("\"Please enter a name.\"", game.Show());

			// A name that another player holds comes back to the screen with the server's reason
			game.Run("type PlayerNameIn Bob", "tap ConfirmBt", "wait 2", "tap CountryListItemUi3", "tap ConfirmBt", "wait 3");
			Assert.Contains("\"Another leader on the world server has this name already. Please choose another name.\"", game.Show());
			// A refused name leaves the player on character select to try again.
			Assert.Equal(UiId.CharSelectUi, ClCvCommonInterface._rootUiCtrl._curSceneUiId);

			// The invite code is player 2's encoded id in lower case, which shows that codes are
			// accepted regardless of case; the inviter's count is checked below.
			game.Run("tap MsgPopUpUi", "tap NextLeaderBt", "type PlayerNameIn Zed", "type InviteCodeIn " + ClientViewFunc.encodePlayerId(2).ToLower(), "tap ConfirmBt", "wait 2",
				"tap CountryListItemUi3", "tap ConfirmBt", "wait 4");
			GameServer.Player player = game._server._state._players[LoggedInPlayerId()];
			// The tuple compares name, leader and country in one assert; leader 1 follows from the
			// single NextLeaderBt tap.
			Assert.Equal(("Zed", 1, "US"), (player._name, player._leaderId, player._countryCode));
			Assert.Equal(1, game._server._state._players[2]._invitedFriendCount);
			Assert.Equal(UiId.HomeUi, ClCvCommonInterface._rootUiCtrl._curSceneUiId);
			Assert.Contains("\"Zed\"", game.Show());
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void AGuestOnARegionalServerIsOfferedTheWorldServerAndCreatedThere()
	{
		using (GameSession game = new GameSession())
		{
			// Saving nation 1 before the first tap makes the guest path ask about the world server
			// instead of creating an account at once.
			SaveMgr.SaveNationType(1);
			game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap GuestBt", "wait 2");
			string screen = game.Show();
			Assert.Contains("[WorldServerInfoPopUpUi]", screen);
			Assert.Contains("Move to the world server and create your account there?", screen);
			// No account exists while the popup waits for an answer.
			Assert.Empty(game._server._state._accounts);

			// CancelBt on this popup still goes ahead: the account is made with nation 0, and the
			// saved nation is reset to match.
			game.Run("tap CancelBt", "wait 3");
			GameServer.Account account = SingleAccount(game);
			Assert.Equal(0, account._nation);
			Assert.Equal(0, SaveMgr.LoadNationType());
			Assert.Equal(0, SaveMgr.LoadAccountType());
			AssertMovedToCharSelect(game);
		}
	}

	[Fact]
	public void TheTitleLogsInWithTheSavedAccount()
	{
		using (GameSession game = new GameSession())
		{
			// Seeds an account of id type 3 plus the matching saved type and id, so the title tap
			// alone logs in without the login screen.
			GameServer.Account account = game._server._state.AddAccount(0, 3, "fb-alice", null, SystemInfo.deviceUniqueIdentifier, 0);
			SaveMgr.SaveAccountType(3);
			SaveMgr.SaveAccountId("fb-alice");
			game.Run("wait 3", "tap TitleSceneUi", "wait 2");
			Assert.Equal(account._playerId, LoggedInPlayerId());
			// _lastLogin is taken from the server's login counter, so any value above zero proves
			// that a login was recorded.
			Assert.True(account._lastLogin > 0);
			Assert.DoesNotContain("[LogInUi]", game.Show());
			AssertMovedToCharSelect(game);
		}
	}

	[Fact]
	public void ADevLoginNeedsAnIdAndLogsInWithTheDevAccountMadeFirst()
	{
		bool isDevMode = RbDebug._setting._IsDevMode;
		// Dev mode is process-wide, so the earlier value is kept and put back in finally.
		RbDebug._setting._IsDevMode = true;
		try
		{
			using (GameSession game = new GameSession())
			{
				game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap LogInBt", "wait 1");
				// Logging in with the id field empty is refused with a prompt.
				Assert.Contains("Please enter your account id.", game.Show());

				game.Run("tap MsgPopUpUi", "tap CreateDevAccountBt", "wait 1", "type AccountIdIn DevOne", "tap CreateBt", "wait 2");
				string screen = game.Show();
				Assert.Contains("[LogInUi]", screen);
				// The id typed as DevOne is shown in lower case; the saved id below confirms it is
				// stored that way, with id type 2.
				Assert.Contains("\"devone\"", screen);
				Assert.Equal(2, SingleAccount(game)._idType);

				game.Run("tap LogInBt", "wait 2");
				Assert.Equal(SingleAccount(game)._playerId, LoggedInPlayerId());
				Assert.Equal(2, SaveMgr.LoadAccountType());
				Assert.Equal("devone", SaveMgr.LoadAccountId());
				AssertMovedToCharSelect(game);
			}
		}
		finally
		{
			RbDebug._setting._IsDevMode = isDevMode;
		}
	}

	[Fact]
	public void ALiveAccountLogsInWithItsPasswordOnly()
	{
		using (GameSession game = new GameSession())
		{
			// The stored uuid names a different device, so the successful login below must rewrite
			// it to this device's identifier.
			GameServer.Account account = game._server._state.AddAccount(0, 4, "alice", Md5Hex("secret12"), "another-device", 0);
			// The id is typed with a capital and the password is wrong, to show the id matches
			// regardless of case while the password alone decides.
			game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap LiveLogInBt", "wait 1", "tap CancelBt", "wait 1",
				"type AccountIdIn Alice", "type PasswordIn secret99", "tap LoginBt", "wait 2");
			Assert.Contains("The id or the password is wrong.", game.Show());
			// A failed password leaves _lastLogin at zero, so nothing was recorded.
			Assert.Equal(0L, account._lastLogin);

			game.Run("wait 1", "tap MsgPopUpUi", "type PasswordIn secret12", "tap LoginBt", "wait 2");
			Assert.Equal(account._playerId, LoggedInPlayerId());
			Assert.Equal(4, SaveMgr.LoadAccountType());
			Assert.Equal("alice", SaveMgr.LoadAccountId());
			// The client saves the hash, never the typed password.
			Assert.Equal(Md5Hex("secret12"), SaveMgr.LoadPassword());
			Assert.Equal(SystemInfo.deviceUniqueIdentifier, account._uuid);
			AssertMovedToCharSelect(game);
		}
	}

	[Fact]
	public void ANewLiveAccountIsMadeWithAPasswordThatKeepsTheRule()
	{
		using (GameSession game = new GameSession())
		{
			game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap LiveAccountBt", "wait 1", "tap ConfirmBt", "wait 1",
				"type AccountIdIn Bobby", "type PasswordIn bobby", "type PasswordCheckIn bobby", "tap CreateBt", "wait 1");
			// A letters-only password breaks the rule, and no account is created.
			Assert.Contains("at least one letter and one digit", game.Show());
			Assert.Empty(game._server._state._accounts);

			game.Run("wait 1", "tap MsgPopUpUi", "type PasswordIn bobby123", "type PasswordCheckIn bobby123", "tap CreateBt", "wait 2");
			GameServer.Account account = SingleAccount(game);
			Assert.Equal(4, account._idType);
			// Typed as Bobby, the id is stored in lower case.
			Assert.Equal("bobby", account._loginId);
			Assert.Equal(Md5Hex("bobby123"), account._passwordHash);
			Assert.Equal(4, SaveMgr.LoadAccountType());
			Assert.Equal(Md5Hex("bobby123"), SaveMgr.LoadPassword());
			AssertMovedToCharSelect(game);
		}
	}

	[Fact]
	public void TheLiveAccountHelpFindsTheDevicesAccountAndChangesItsPassword()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Account account = game._server._state.AddAccount(0, 4, "alice", Md5Hex("secret12"), SystemInfo.deviceUniqueIdentifier, 0);
			// Taking the next login count makes this the device's last-played account, which
			// FindMyAccountBt looks up; the name set below is what the nickname check compares
			// against.
			account._lastLogin = ++game._server._state._loginCount;
			game._server._state._players[account._playerId]._name = "Alice";

			game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap LiveLogInBt", "wait 1", "tap CancelBt", "wait 1",
				"tap HelpLiveAccountBt", "wait 1", "tap FindMyAccountBt", "wait 2");
			string screen = game.Show();
			Assert.Contains("The account last played on this device is a live account.", screen);
			Assert.Contains("\"alice\"", screen);

			game.Run("type NicknameIn Alice", "type PasswordIn abc", "type PasswordCheckIn abc", "tap RequestFastBt", "wait 1");
			// Three characters are under the minimum of four, so the stored hash stays unchanged.
			Assert.Contains("A password has 4 to 14 letters and digits.", game.Show());
			Assert.Equal(Md5Hex("secret12"), account._passwordHash);

			game.Run("wait 1", "tap MsgPopUpUi", "type PasswordIn newpass77", "type PasswordCheckIn newpass77", "tap RequestFastBt", "wait 2");
			Assert.Contains("Your password has been changed.", game.Show());
			Assert.Equal(Md5Hex("newpass77"), account._passwordHash);
		}
	}

	[Fact]
	public void AFacebookLoginSignsInAsTheStandInsUserAndCreatesTheAccount()
	{
		// FB takes the user id to sign in as from this environment variable; finally clears it and
		// logs out, so no login leaks into other tests.
		Environment.SetEnvironmentVariable(FB.UserIdSetting, "fb-alice");
		try
		{
			using (GameSession game = new GameSession())
			{
				// Starts logged out, so the FacebookBt tap does the sign-in itself.
				FB.Logout();
				game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap FacebookBt", "wait 2");
				Assert.True(FB.IsLoggedIn);
				Assert.Contains("Start a new game with it", game.Show());

				game.Run("wait 1", "tap ConfirmBt", "wait 2");
				GameServer.Account account = SingleAccount(game);
				Assert.Equal(3, account._idType);
				Assert.Equal("fb-alice", account._loginId);
				Assert.Equal(3, SaveMgr.LoadAccountType());
				Assert.Equal("fb-alice", SaveMgr.LoadAccountId());
				AssertMovedToCharSelect(game);
			}
		}
		finally
		{
			Environment.SetEnvironmentVariable(FB.UserIdSetting, null);
			FB.Logout();
		}
	}

	[Fact]
	public void AFacebookAccountMadeToContinuePlaysTheDevicesLastPlayer()
	{
		Environment.SetEnvironmentVariable(FB.UserIdSetting, "fb-alice");
		try
		{
			using (GameSession game = new GameSession())
			{
				FB.Logout();
				// A guest account on this device with the latest login becomes the device's last
				// player, which the Facebook path offers to continue.
				GameServer.Account guest = game._server._state.AddAccount(0, 0, SystemInfo.deviceUniqueIdentifier, null, SystemInfo.deviceUniqueIdentifier, 0);
				guest._lastLogin = ++game._server._state._loginCount;
				// Here CancelBt declines a new game, so the new Facebook account is tied to the
				// guest's player, as the asserts below show.
				game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap FacebookBt", "wait 2", "wait 1", "tap CancelBt", "wait 2");
				GameServer.Account facebook = game._server._state.FindAccount(0, 3, "fb-alice");
				Assert.NotNull(facebook);
				Assert.Equal(guest._playerId, facebook._playerId);
				Assert.Equal(guest._playerId, LoggedInPlayerId());
				Assert.Equal(3, SaveMgr.LoadAccountType());
				AssertMovedToCharSelect(game);
			}
		}
		finally
		{
			Environment.SetEnvironmentVariable(FB.UserIdSetting, null);
			FB.Logout();
		}
	}

	[Fact]
	public void OnARegionalServerAFacebookAccountIsMadeThereToLink()
	{
		Environment.SetEnvironmentVariable(FB.UserIdSetting, "fb-bob");
		try
		{
			using (GameSession game = new GameSession())
			{
				FB.Logout();
				// With nation 1 saved, the Facebook path offers an account made on that regional
				// server for linking, and the account keeps nation 1.
				SaveMgr.SaveNationType(1);
				game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap FacebookBt", "wait 2");
				Assert.Contains("[WorldServerCreateAccountPopUpUi]", game.Show());

				game.Run("wait 1", "tap CreateAccountForLinkBt", "wait 1", "tap ConfirmBt", "wait 2");
				GameServer.Account account = SingleAccount(game);
				Assert.Equal(1, account._nation);
				Assert.Equal("fb-bob", account._loginId);
				AssertMovedToCharSelect(game);
			}
		}
		finally
		{
			Environment.SetEnvironmentVariable(FB.UserIdSetting, null);
			FB.Logout();
		}
	}
}
