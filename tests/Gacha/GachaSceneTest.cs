using System;
using Xunit;

// The gacha's client logic (GachaScene) in the running program, against the game server stand-in: what the screens
// send and what they are answered
[Collection("Engine")]
public class GachaSceneTest
{
	static GameSession LogIn(int conspiracyPoint, int gachaTicket = 0, int gachaEventNo = 0)
	{
		GameSession game = new GameSession(o => {
			o._accounts.Add("0:kim01:pass1234:Kim");
			o._conspiracyPoint = conspiracyPoint;
			o._gachaTicket = gachaTicket;
			o._gachaEventNo = gachaEventNo;
		});
		// GetPlayer uses Single, so this works only because the session was seeded with exactly
		// one account.
		GachaTest.GetPlayer(game)._countryCode = "KR";
		game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap LiveLogInBt", "wait 1", "tap CancelBt", "wait 1",
			"type AccountIdIn kim01", "type PasswordIn pass1234", "tap LoginBt", "wait 3");
		// Home opens with the daily stamp card over it
		game.Run("tap BackBt", "wait 1");
		bool isInfo = false;
		// The callback sets isInfo only when the answer arrives within the one-step wait, so the
		// draws in every test start from loaded info.
		ClCvEventMgr.SendReqGetInfoEvent_ShopGachaUi(null, delegate(EventArgs e) { isInfo = true; });
		game.Run("wait 1");
		Assert.True(isInfo);
		return game;
	}

	[Fact]
	public void TheSerialDrawTakesAllThePointsAllowUpToTen()
	{
		using (GameSession game = LogIn(1250))
		{
			ClCvEventMgr.ResConspiracyGachaEventArgs res = null;
			// With 1250 points, 12 cards at 100 each would be affordable, but the serial draw
			// stops at ten: 1250 - 10 × 100 = 250.
			ClCvEventMgr.SendReqSerialConspiracyGachaEvent(e => res = e as ClCvEventMgr.ResConspiracyGachaEventArgs);
			game.Run("wait 1");
			Assert.Equal(10, res._kaizinCardDataCvList.Count);
			Assert.Equal(250, res._conspiracyPoint);
			Assert.Equal(250, GachaTest.GetPlayer(game)._conspiracyPoint);
			Assert.Equal(10, GachaTest.GetPlayer(game)._kaizinCards.Count);
			// Each card's _no is its key in the server's card map, and the item stored there must
			// be the drawn _id.
			foreach (KaizinCardDataCv card in res._kaizinCardDataCvList)
				Assert.Equal(GachaTest.GetPlayer(game)._kaizinCards[card._no].itemId, card._id);

			res = null;
			// A single draw right after the serial draw takes one card's 100 points: 250 - 100 =
			// 150.
			ClCvEventMgr.SendReqConspiracyGachaEvent(e => res = e as ClCvEventMgr.ResConspiracyGachaEventArgs);
			game.Run("wait 1");
			Assert.Single(res._kaizinCardDataCvList);
			Assert.Equal(150, res._conspiracyPoint);
		}
	}

	[Fact]
	public void ADrawThatTheServerRefusesShowsItsMessageAndAnswersNothing()
	{
		using (GameSession game = LogIn(50, 0, 7))
		{
			bool isAnswered = false;
			// Both requests share isAnswered, so the false at the end shows that neither callback
			// ran.
			ClCvEventMgr.SendReqConspiracyGachaEvent(e => isAnswered = true);
			game.Run("wait 1");
			Assert.Contains("You need 100 conspiracy points a card.", game.Show());
			// Closing the first message popup lets the ticket refusal show on its own.
			game.Run("tap MsgPopUpUi", "wait 1");

			ClCvEventMgr.SendReqPlayGachaEvent(e => isAnswered = true, new ClCvEventMgr.ReqPlayGachaEventArgs(GachaDbData.GachaId.SERIAL_PREMIUM, true));
			game.Run("wait 1");
			Assert.Contains("You have no gacha ticket.", game.Show());
			Assert.False(isAnswered);
			Assert.Empty(GachaTest.GetPlayer(game)._kaizinCards);
		}
	}

	[Fact]
	public void ABoxDrawSpendsATicket()
	{
		using (GameSession game = LogIn(0, 2, 7))
		{
			ClCvEventMgr.ResPlayGachaEventArgs res = null;
			// Two tickets are seeded, so one draw leaves 1, in the answer and on the server alike.
			ClCvEventMgr.SendReqPlayGachaEvent(e => res = e as ClCvEventMgr.ResPlayGachaEventArgs, new ClCvEventMgr.ReqPlayGachaEventArgs(GachaDbData.GachaId.SERIAL_PREMIUM, true));
			game.Run("wait 1");
			Assert.Single(res._kaizinCardDataCvList);
			Assert.Equal(1, res._gachaTicketCount);
			Assert.Equal(1, GachaTest.GetPlayer(game)._gachaTickets[GameServer.GachaEndpoints.SerialPremium]);
		}
	}
}
