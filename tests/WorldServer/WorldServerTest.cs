/*
 * Runs the world-server jobs from the title: a regional account moving over, a player with no
 * country choosing one, and a live account taking up the game the world server holds. SavedAccount
 * and AssertNoErrorButHome are shared with WorldServerErrorTest. SavedAccount writes the account
 * both into the server state and into the client's saved prefs, so the title finds it when the
 * test taps through.
 */
using UnityEngine;
using Xunit;

// The world-server jobs, as a person runs them from the title, against the game server stand-in
[Collection("Engine")]
public class WorldServerTest
{
	// An account of that kind on that server (nation), played last on this device and saved as the
	// title's account, with a player of that name and level
	internal static GameServer.Account SavedAccount(GameSession game, int nation, int idType, string loginId, string password, string name, int lv = 1)
	{
		// The password is stored as its LoginTest.Md5Hex hash on both the server and the device. A
		// null password stores no hash and saves none.
		string passwordHash = password != null ? LoginTest.Md5Hex(password) : null;
		GameServer.Account account = game._server._state.AddAccount(nation, idType, loginId, passwordHash, SystemInfo.deviceUniqueIdentifier, 0);
		GameServer.Player player = game._server._state._players[account._playerId];
		player._name = name;
		player._lv = lv;
		SaveMgr.SaveNationType(nation);
		SaveMgr.SaveAccountType(idType);
		SaveMgr.SaveAccountId(loginId);
		if (passwordHash != null)
			SaveMgr.SavePassword(passwordHash);
		return account;
	}

	// The only move that has no screen yet is the one to the home screen, at the end of the job
	internal static void AssertNoErrorButHome(GameSession game)
	{
		// Assert.All also passes on an empty list; each logged exception must mention HomeUi.
		Assert.All(game._errors, e => Assert.Contains("HomeUi", e));
	}

	[Fact]
	public void AnAccountOnARegionalServerMovesToTheWorldServer()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Account account = SavedAccount(game, 1, 3, "fb-kim", null, "Kim", 12);
			game.Run("wait 3", "tap TitleSceneUi", "wait 2");
			// A saved nation of 1 is introduced as the Korea server.
			Assert.Contains("The Korea server is joining the world server.", game.Show());

			game.Run("tap OKBt", "wait 2");
			Assert.Contains("Your account has moved to the world server.", game.Show());
			Assert.Equal(0, account._nation);
			Assert.Equal("Kim", game._server._state._players[account._playerId]._name);
			Assert.Equal(12, game._server._state._players[account._playerId]._lv);

			// After confirming, the title shows World; the saved nation reads 0 and the saved
			// account type reads -1.
			game.Run("tap ConfirmBt", "wait 3");
			string screen = game.Show();
			Assert.Contains("[TitleSceneUi]", screen);
			Assert.Contains("\"World\"", screen);
			Assert.Equal(0, SaveMgr.LoadNationType());
			Assert.Equal(-1, SaveMgr.LoadAccountType());
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void APlayerWithoutACountryChoosesOne()
	{
		using (GameSession game = new GameSession())
		{
			// Nation 0 but no country set, so the title leads to a two-page country list.
			GameServer.Account account = SavedAccount(game, 0, 4, "lee01", "pass1234", "Lee");
			game.Run("wait 3", "tap TitleSceneUi", "wait 2");
			string screen = game.Show();
			Assert.Contains("\"1/2\"", screen);
			Assert.Contains("\"Japan\"", screen);

			game.Run("tap NextPageBt", "wait 1");
			screen = game.Show();
			Assert.Contains("\"2/2\"", screen);
			Assert.Contains("\"Brazil\"", screen);
			Assert.DoesNotContain("\"Japan\"", screen);

			// Choosing the fourth item on the first page ends with "US" on both the server player
			// and the client's player.
			game.Run("tap PrevPageBt", "wait 1", "tap CountryListItemUi3", "wait 1");
			Assert.Contains("[SelectCountryPopUpUi]", game.Show());

			game.Run("tap ConfirmBt", "wait 2");
			Assert.Equal("US", game._server._state._players[account._playerId]._countryCode);
			Assert.Equal("US", ClCvCommonInterface.Instance._clCtrl._clientLogic._player._countryCode);
			Assert.Equal(UiId.HomeUi, ClCvCommonInterface._rootUiCtrl._curSceneUiId);
			// The job ends on HomeUi, so only errors naming it are allowed.
			AssertNoErrorButHome(game);
		}
	}

	[Fact]
	public void ALiveAccountGoesOnWithTheGameThatTheWorldServerHolds()
	{
		// The same login kim01 exists on nation 1 and on nation 0. The device starts on nation 1
		// and signs in by typing the id and password.
		using (GameSession game = new GameSession(o => o._accounts.AddRange(new[] { "1:kim01:pass1:Kim", "0:kim01:pass1:KimW" })))
		{
			SaveMgr.SaveNationType(1);
			game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap LiveLogInBt", "wait 1", "tap CancelBt", "wait 1",
				"type AccountIdIn kim01", "type PasswordIn pass1", "tap LoginBt", "wait 3", "tap OKBt", "wait 2");
			Assert.Contains("\"Go on with it\"", game.Show());

			// Cancel on the choice takes up the world server's game: the device's nation becomes 0
			// with kim01 saved, and country selection opens.
			game.Run("tap CancelBt", "wait 3");
			Assert.Contains("[WorldServer_SelectCountryUi]", game.Show());
			Assert.Equal(0, SaveMgr.LoadNationType());
			Assert.Equal("kim01", SaveMgr.LoadAccountId());
		}
	}
}
