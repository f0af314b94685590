using UnityEngine;
using Xunit;

// The error answers that the login screens rest on, as the screens show them
[Collection("Engine")]
public class LoginErrorTest
{
	[Fact]
	public void TheSavedAccountPlayedLastOnAnotherDeviceIsNotLoggedIn()
	{
		using (GameSession game = new GameSession())
		{
			// The server's record says this account was last played on another-device. The saved
			// type 3 login from this device is therefore refused, and the client clears the saved
			// account type to -1.
			game._server._state.AddAccount(0, 3, "fb-alice", null, "another-device", 0);
			SaveMgr.SaveAccountType(3);
			SaveMgr.SaveAccountId("fb-alice");
			game.Run("wait 3", "tap TitleSceneUi", "wait 2");
			Assert.Contains("This account was last used on another device.", game.Show());
			Assert.Equal(-1, SaveMgr.LoadAccountType());
			Assert.Equal(0L, LoginTest.LoggedInPlayerId());

			game.Run("wait 1", "tap ConfirmBt", "wait 2");
			Assert.Contains("[LogInUi]", game.Show());
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void TheSavedLiveAccountWithAnOldPasswordGoesBackToTheLoginScreen()
	{
		using (GameSession game = new GameSession())
		{
			// The server holds the hash of newpass77 while the saved password is the hash of
			// secret12. The automatic login fails, and both the saved type and the saved password
			// are cleared.
			game._server._state.AddAccount(0, 4, "alice", LoginTest.Md5Hex("newpass77"), SystemInfo.deviceUniqueIdentifier, 0);
			SaveMgr.SaveAccountType(4);
			SaveMgr.SaveAccountId("alice");
			SaveMgr.SavePassword(LoginTest.Md5Hex("secret12"));
			game.Run("wait 3", "tap TitleSceneUi", "wait 2");
			Assert.Contains("[LogInUi]", game.Show());
			Assert.Equal(-1, SaveMgr.LoadAccountType());
			Assert.Equal(string.Empty, SaveMgr.LoadPassword());
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void ALiveAccountThatIsNotThereIsNotFound()
	{
		using (GameSession game = new GameSession())
		{
			// CancelBt is tapped on the popup that LiveLogInBt brings up, so the id and password
			// fields of the live-account screen can be filled.
			game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap LiveLogInBt", "wait 1", "tap CancelBt", "wait 1",
				"type AccountIdIn nobody", "type PasswordIn secret12", "tap LoginBt", "wait 2");
			Assert.Contains("There is no such account on this server.", game.Show());
			Assert.Contains("[LoginLiveAccountUi]", game.Show());
			Assert.Empty(game._server._state._accounts);
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void ADevAccountIdThatIsTakenAlreadyExists()
	{
		// Dev mode is switched on for the CreateDevAccountBt tap. The setting is static, so
		// finally puts the previous value back for the tests that follow.
		bool isDevMode = RbDebug._setting._IsDevMode;
		RbDebug._setting._IsDevMode = true;
		try
		{
			using (GameSession game = new GameSession())
			{
				game._server._state.AddAccount(0, 2, "devone", null, "another-device", 0);
				game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap CreateDevAccountBt", "wait 1",
					"type AccountIdIn devone", "tap CreateBt", "wait 2");
				string screen = game.Show();
				Assert.Contains("That id is taken already.", screen);
				Assert.Contains("[CreateDevAccountUi]", screen);
				Assert.Single(game._server._state._accounts);
				Assert.Equal(-1, SaveMgr.LoadAccountType());
				Assert.Empty(game._errors);
			}
		}
		finally
		{
			RbDebug._setting._IsDevMode = isDevMode;
		}
	}

	[Fact]
	public void AServerThatIsNotInUseMakesNoGuestAccount()
	{
		// Nation 0 is closed before the session starts, so the guest account creation is refused
		// and no account type is saved.
		using (GameSession game = new GameSession(o => o._closedNations.Add(0)))
		{
			game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap GuestBt", "wait 2");
			Assert.Contains("This server takes no new accounts.", game.Show());
			Assert.Empty(game._server._state._accounts);
			Assert.Equal(-1, SaveMgr.LoadAccountType());
			Assert.Empty(game._errors);
		}
	}
}
