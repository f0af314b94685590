/*
 * Drives the social screens through a running GameSession and checks two things: the text each
 * screen renders, and what reached the Android side or the server. The cases are the invite code
 * shared by mail, SMS and clipboard, the support code copy, a comment reply checked for a cursed
 * word, the help page and its messages, and push and pause calls from the device. Each test adds
 * players to the session's server state before logging in with HomeTest.LogInToHome. It then
 * scripts taps, typing and waits with Run and reads the result with Show and HomeTest.Block. Every
 * test ends by asserting that no exception was logged.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The phone's side and the social screens, each job through the program as it runs: the invite screen, the contact
// pop-up, a comment, a help page, a push
[Collection("Engine")]
public class SocialTest
{
	/// <summary>
	/// Creates an account with nation 0 and account kind 1, in the argument order
	/// WorldServerTest.SavedAccount also uses. For "Alice" the login id is "live-alice" and the
	/// device id is "device-Alice". Unlike SavedAccount it saves nothing to the client's prefs.
	/// </summary>
	internal static GameServer.Player AddPlayer(GameSession game, string name)
	{
		GameServer.Account account = game._server._state.AddAccount(0, 1, "live-" + name.ToLower(), null, "device-" + name, 0);
		GameServer.Player player = game._server._state._players[account._playerId];
		player._name = name;
		// A country is set here, while SavedAccount sets none; as APlayerWithoutACountryChoosesOne
		// shows, a player without one is led to the country list.
		player._countryCode = "JP";
		return player;
	}

	[Fact]
	public void TheInviteScreenShowsTheCodeAndHandsItToThePhone()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = HomeTest.AddPlayer(game, "Alice");
			// Set before login so the invite screen's count line reads "Friends invited: 3".
			player._invitedFriendCount = 3;
			HomeTest.LogInToHome(game);
			game.Run("tap InviteTabBt", "wait 2");
			// The expected code comes from the client's own encoder and must appear as one quoted
			// text in the InviteSceneUi block.
			string code = ClientViewFunc.encodePlayerId(player._playerId);
			string screen = HomeTest.Block(game.Show(), "InviteSceneUi");
			Assert.Contains("\"" + code + "\"", screen);
			Assert.Contains("\"Friends invited: 3\"", screen);

			// All three share buttons are tapped before one wait. Single then requires exactly one
			// SendEmail and one SendSms call. The mail body (Args[1]) must carry the code and the
			// store link, the SMS text (Args[0]) the code, and the clipboard exactly the code.
			game.Run("tap EmailBt", "tap SmsBt", "tap ClipBoardCopyBt", "wait 1");
			AndroidCall mail = AndroidActivity.Calls.Single(c => c.Method == "SendEmail");
			Assert.Contains(code, (string)mail.Args[1]);
			Assert.Contains("/links/store/android", (string)mail.Args[1]);
			Assert.Contains(code, (string)AndroidActivity.Calls.Single(c => c.Method == "SendSms").Args[0]);
			Assert.Equal(code, AndroidActivity.Clipboard);
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void TheContactPopUpCopiesTheSupportCode()
	{
		using (GameSession game = new GameSession())
		{
			HomeTest.AddPlayer(game, "Alice");
			HomeTest.LogInToHome(game);
			game.Run("tap CommunityTabBt", "wait 2", "tap ContactBt", "wait 1");
			Assert.Contains("Version 1.0.0, device id " + SystemInfo.deviceUniqueIdentifier, HomeTest.Block(game.Show(), "ContactPopUpUi"));

			game.Run("tap CopyCsCodeBt", "wait 1");
			// The support code copied is the device id itself, the same one the pop-up text shows.
			Assert.Equal(SystemInfo.deviceUniqueIdentifier, AndroidActivity.Clipboard);
			Assert.Contains("The support code has been copied.", game.Show());
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void AReplyWithACursedWordIsRefusedAndACleanOneIsSent()
	{
		using (GameSession game = new GameSession())
		{
			// Alice is the player the client logs in as, since she earns the points for the reply;
			// Bob exists only on the server to send her a comment.
			GameServer.Player alice = HomeTest.AddPlayer(game, "Alice");
			GameServer.Player bob = AddPlayer(game, "Bob");
			// Posted straight to the server's endpoint before login, with repliedMsgId -1, so the
			// message is waiting and MsgBt shows a count of 1.
			game._server._communityEndpoints.SendComment("/players/" + bob._playerId + "/msgs/sendComment",
				"{\"recipientId\":" + alice._playerId + ",\"text\":\"Hello Alice\",\"repliedMsgId\":-1}");
			HomeTest.LogInToHome(game);
			Assert.Contains("\"1\"", HomeTest.Block(game.Show(), "MsgBt"));
			game.Run("tap CommunityTabBt", "wait 2");
			Assert.Contains("\"Bob: Hello Alice\"", HomeTest.Block(game.Show(), "CommunitySceneUi"));

			// ReplyBt0 replies to the first listed message; the refused text leaves nothing in
			// Bob's comments.
			game.Run("tap ReplyBt0", "wait 1", "type CommentIn you IDIOT", "tap SendBt", "wait 1");
			Assert.Contains("not allowed", HomeTest.Block(game.Show(), "MsgPopUpUi"));
			Assert.Empty(game._server._communityEndpoints.GetComments(bob._playerId));

			// Tapping the pop-up closes the refusal; the clean text is then stored as Bob's only
			// comment and earns Alice 20 points.
			game.Run("tap MsgPopUpUi", "wait 1", "type CommentIn Hi Bob", "tap SendBt", "wait 2");
			Assert.Equal("Hi Bob", game._server._communityEndpoints.GetComments(bob._playerId).Single().text);
			Assert.Equal(20, alice._conspiracyPoint);
			Assert.Contains("You earned 20 conspiracy points.", game.Show());

			// The message replied to leaves the list once the points message is closed
			game.Run("tap MsgPopUpUi", "wait 2");
			Assert.Contains("\"No messages yet.\"", HomeTest.Block(game.Show(), "CommunitySceneUi"));
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void TheHelpButtonShowsItsPageAndAPageMessageMovesTheGame()
	{
		using (GameSession game = new GameSession())
		{
			// Clears the web view's static state so Current reflects only pages opened in this
			// test.
			WebViewObject.Reset();
			HomeTest.AddPlayer(game, "Alice");
			HomeTest.LogInToHome(game);
			// The back key closes only the page
			game.Run("tap CommunityTabBt", "wait 2", "tap HelpBt", "wait 1", "key escape", "wait 1");
			Assert.Null(WebViewObject.Current);
			Assert.Equal(UiId.CommunitySceneUi, ClCvCommonInterface._rootUiCtrl._curSceneUiId);

			game.Run("tap HelpBt", "wait 1");
			Assert.Equal("http://127.0.0.1:8910/links/help", WebViewObject.Current);

			// A page message naming a move closes the page and switches the root UI to the
			// inventory scene.
			game.Run("page mission_acquired_item_cal_ui_to_inventory_kaizin_ui", "wait 2");
			Assert.Null(WebViewObject.Current);
			Assert.Equal(UiId.InventorySceneUi, ClCvCommonInterface._rootUiCtrl._curSceneUiId);
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void APushFromThePhoneShowsTheBannerAndAPauseStopsTheSound()
	{
		using (GameSession game = new GameSession())
		{
			HomeTest.AddPlayer(game, "Alice");
			HomeTest.LogInToHome(game);
			// A push of type 1 shows its msg text in the PushMsgUi block.
			game.Run("device PushCall {\"type\":1,\"msg\":\"Your energy is full\"}", "wait 1");
			Assert.Contains("\"Your energy is full\"", HomeTest.Block(game.Show(), "PushMsgUi"));

			// Pause sets AudioListener.pause and the unlocking restart clears it.
			game.Run("device onGamepause", "wait 1");
			Assert.True(AudioListener.pause);
			game.Run("device onReStart UnLock", "wait 1");
			Assert.False(AudioListener.pause);

			// The store's answers are not the device's to give
			Assert.StartsWith("refused", game.Run("device BillingSuccess 100", "wait 1"));
			Assert.DoesNotContain(CapDbMgr.GetCap("billing_success"), game.Show());
			Assert.Empty(game._errors);
		}
	}
}
