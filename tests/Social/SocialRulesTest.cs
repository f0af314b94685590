/*
 * Checks three rule sets without the screens: CurseFilterDbMgr.CurseSearch by nation and use,
 * ClientViewFunc.encodePlayerId, and the comment endpoints of a GameServer.Server built in memory
 * with two accounts.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

// The rules that the social jobs rest on: the curse filter, the invite code, and the server's comments
[Collection("Engine")]
public class SocialRulesTest
{
	[Fact]
	public void TheCurseFilterFindsAWordWhateverItsCaseAndSpacingForItsNationAndUse()
	{
		using (GameSession game = new GameSession())
		{
			CurseFilterDbMgr filter = CurseFilterDbMgr.Instance;
			// CurseSearch returns true for text with no filtered word and false once it finds one,
			// so the spaced, mixed-case word is caught; an empty string passes.
			Assert.True(filter.CurseSearch("Hello there", 0, CurseFilterType.Message));
			Assert.False(filter.CurseSearch("you I d i o T", 0, CurseFilterType.Message));
			// "stupid" is filtered in messages only, "damn" on the global server only
			Assert.False(filter.CurseSearch("stupid", 2, CurseFilterType.Message));
			Assert.True(filter.CurseSearch("stupid", 2, CurseFilterType.Name));
			Assert.False(filter.CurseSearch("damn", 0, CurseFilterType.Message));
			Assert.True(filter.CurseSearch("damn", 1, CurseFilterType.Message));
			Assert.True(filter.CurseSearch("", 0, CurseFilterType.Message));
		}
	}

	[Fact]
	public void EachPlayerHasAnInviteCodeOfItsOwnInEightPlainLetters()
	{
		HashSet<string> codes = new HashSet<string>();
		// Codes for ids 1 to 5000 are each eight characters, none lowercase or one of 0, 1, I, O,
		// and no two alike.
		for (long playerId = 1; playerId <= 5000; playerId++)
		{
			string code = ClientViewFunc.encodePlayerId(playerId);
			Assert.Equal(8, code.Length);
			Assert.DoesNotContain(code, c => "01IO".IndexOf(c) >= 0 || char.IsLower(c));
			Assert.True(codes.Add(code));
		}
		// Two calls with 42 give the same code, and 42 and 1048618, which differ only in bit 20,
		// give different codes.
		Assert.Equal(ClientViewFunc.encodePlayerId(42), ClientViewFunc.encodePlayerId(42));
		Assert.NotEqual(ClientViewFunc.encodePlayerId(42), ClientViewFunc.encodePlayerId(42 + (1L << 20)));
	}

	[Fact]
	public void OnlyTheFirstCommentOfTheDayEarnsPointsAndAReplyTakesItsMessageOff()
	{
		GameServer.Server server = new GameServer.Server(new GameServer.ServerOptions());
		GameServer.ServerState state = server._state;
		GameServer.Player alice = state._players[state.AddAccount(0, 1, "a", null, "d1", 0)._playerId];
		GameServer.Player bob = state._players[state.AddAccount(0, 1, "b", null, "d2", 0)._playerId];
		GameServer.CommunityEndpoints endpoints = server._communityEndpoints;
		string bobPath = "/players/" + bob._playerId + "/msgs/sendComment";
		string alicePath = "/players/" + alice._playerId + "/msgs/sendComment";

		var first = endpoints.SendComment(bobPath, "{\"recipientId\":" + alice._playerId + ",\"text\":\"hi\",\"repliedMsgId\":-1}");
		var second = endpoints.SendComment(bobPath, "{\"recipientId\":" + alice._playerId + ",\"text\":\"again\",\"repliedMsgId\":-1}");
		// Only bob's first comment to alice today earns 20 conspiracy points; the second earns 0,
		// and his total stays 20.
		Assert.Equal(20, first.acquiredConspiracyPnt);
		Assert.Equal(0, second.acquiredConspiracyPnt);
		Assert.Equal(20, bob._conspiracyPoint);
		// GetComments lists the newest first, so index 1 below is the older "hi".
		Assert.Equal(new[] { "again", "hi" }, endpoints.GetComments(alice._playerId).Select(c => c.text));
		Assert.False(endpoints.List("/players/" + bob._playerId + "/msgs/list").commentPointToday);

		long repliedId = endpoints.GetComments(alice._playerId)[1].id;
		var reply = endpoints.SendComment(alicePath, "{\"recipientId\":" + bob._playerId + ",\"text\":\"yo\",\"repliedMsgId\":" + repliedId + "}");
		// Alice's reply to "hi" deletes that message from her own list, and its id comes back in
		// deletedMsgIds.
		Assert.Equal(new[] { repliedId }, reply.deletedMsgIds);
		Assert.Equal(new[] { "again" }, endpoints.GetComments(alice._playerId).Select(c => c.text));

		// A recipient with no account and a 61-character text are each refused with their own
		// error code.
		Assert.Equal(GameServer.CommunityEndpoints.ErrorNoSuchPlayer,
			endpoints.SendComment(alicePath, "{\"recipientId\":999,\"text\":\"yo\",\"repliedMsgId\":-1}").error);
		Assert.Equal(GameServer.CommunityEndpoints.ErrorBadText,
			endpoints.SendComment(alicePath, "{\"recipientId\":" + bob._playerId + ",\"text\":\"" + new string('a', 61) + "\",\"repliedMsgId\":-1}").error);
	}
}
