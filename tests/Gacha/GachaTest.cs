using System.Linq;
using Xunit;

// The gacha, as a person runs it from the login against the game server stand-in: the scene opens on its tab, the
// conspiracy gacha draws one card or several for its points, the event gacha one card for a ticket
[Collection("Engine")]
public class GachaTest
{

	// A live account on the world server, logged in, on the gacha scene through the bottom menu's gacha tab
	internal static GameSession Enter(int conspiracyPoint, int gachaTicket = 0, int gachaEventNo = 0)
	{
		GameSession game = new GameSession(o => {
			o._accounts.Add("0:kim01:pass1234:Kim");
			o._conspiracyPoint = conspiracyPoint;
			o._gachaTicket = gachaTicket;
			o._gachaEventNo = gachaEventNo;
		});
		GetPlayer(game)._countryCode = "KR";
		game.Run("wait 3", "tap TitleSceneUi", "wait 2", "tap LiveLogInBt", "wait 1", "tap CancelBt", "wait 1",
			"type AccountIdIn kim01", "type PasswordIn pass1234", "tap LoginBt", "wait 3");
		// Home opens with the daily stamp card over it
		game.Run("tap BackBt", "wait 1");
		game.Run("tap GachaTabBt", "wait 2");
		return game;
	}

	internal static GameServer.Player GetPlayer(GameSession game)
	{
		return game._server._state._players.Values.Single();
	}

	[Fact]
	public void ASingleConspiracyDrawShowsTheCardAndGivesIt()
	{
		using (GameSession game = Enter(350))
		{
			string screen = game.Show();
			Assert.Contains("\"350 / 5000\"", screen);
			game.Run("tap ConspiracyGachaBt", "wait 1");
			Assert.Contains(CapDbMgr.GetCap("comfirm_gacha"), game.Show());
			game.Run("tap ConfirmBt", "wait 2");
			screen = game.Show();
			Assert.Contains("\"250 / 5000\"", screen);
			Assert.Contains("(tap ShowBackBt)", screen);
			Assert.Single(GetPlayer(game)._kaizinCards);
			// The card's cost, as the card list gives it
			int cost = new GameServer.InventoryEndpoints(game._server._state).KaizinCardList("/players/" + GetPlayer(game)._playerId + "/kaizinCards/list").kaizinCards.Single().cost;
			Assert.Contains("\"Cost " + cost + "\"", HomeTest.Block(screen, "KaizinCardFullUi"));
			game.Run("tap ShowBackBt", "wait 1");
			Assert.Contains("(tap ShowFrontBt)", game.Show());
			game.Run("tap GachaSfx", "wait 1");
			Assert.DoesNotContain("(tap ShowFrontBt)", game.Show());
			Assert.Empty(game._errors);
		}
	}

	// The name of the player's drawn card, as the card view shows it
	static string CardName(GameSession game, int index)
	{
		return "\"" + CapDbMgr.GetCap(KaizinCardDbMgr.Instance.GetKaizinCardDbData(GetPlayer(game)._kaizinCards.Values.ElementAt(index).itemId).nameCapId) + "\"";
	}

	[Fact]
	public void ASerialConspiracyDrawRevealsTheCardsOneATapThenTheGrid()
	{
		using (GameSession game = Enter(250))
		{
			game.Run("tap SerialConspiracyGachaBt", "wait 2");
			Assert.Equal(50, GetPlayer(game)._conspiracyPoint);
			Assert.Equal(2, GetPlayer(game)._kaizinCards.Count);
			Assert.Contains(CardName(game, 0), HomeTest.Block(game.Show(), "KaizinCardFullUi"));
			game.Run("tap NextCardBt", "wait 1");
			Assert.Contains(CardName(game, 1), HomeTest.Block(game.Show(), "KaizinCardFullUi"));

			game.Run("tap SerialGachaSfx", "wait 4");
			SerialGachaVerifyUiCtrl grid = UnityEngine.GameObject.Find("SerialGachaVerifyUi").GetComponent<SerialGachaVerifyUiCtrl>();
			Assert.Equal(GetPlayer(game)._kaizinCards.Values.ElementAt(1).itemId, grid._cardCopy[1]._kaizinCardDataCv._id);
			game.Run("tap SerialGachaVerifyUi", "wait 1");
			Assert.Null(UnityEngine.GameObject.Find("SerialGachaVerifyUi"));
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void TooFewPointsForASerialDrawShowItsMessage()
	{
		using (GameSession game = Enter(50))
		{
			game.Run("tap SerialConspiracyGachaBt", "wait 1");
			Assert.Contains("You need 100 conspiracy points a card.", game.Show());
			Assert.Equal(50, GetPlayer(game)._conspiracyPoint);
		}
	}

	[Fact]
	public void TheEventGachaSpendsATicketAndRefusesWithNone()
	{
		using (GameSession game = Enter(0, 1, 7))
		{
			game.Run("tap EventTabBt", "wait 2");
			Assert.Contains("[Gacha_EventGachaUi]", game.Show());
			game.Run("tap GachaBt", "wait 1", "tap ConfirmBt", "wait 2");
			Assert.Equal(0, GetPlayer(game)._gachaTickets[GameServer.GachaEndpoints.SerialPremium]);
			Assert.Single(GetPlayer(game)._kaizinCards);
			game.Run("tap GachaSfx", "wait 1", "tap GachaBt", "wait 1", "tap ConfirmBt", "wait 1");
			Assert.Contains("You have no gacha ticket.", game.Show());
			Assert.Single(GetPlayer(game)._kaizinCards);
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void TheEventTabIsRefusedWhileNoEventRuns()
	{
		using (GameSession game = Enter(100))
		{
			game.Run("tap EventTabBt", "wait 2");
			string screen = game.Show();
			Assert.Contains(CapDbMgr.GetCap("under_construction"), screen);
			Assert.DoesNotContain("[Gacha_EventGachaUi]", screen);
		}
	}

}
