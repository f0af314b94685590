/*
 * Tests the gift box as a person uses it from Home, and the server's accept endpoint called
 * directly. AddPlayerWithGifts seeds money, a kaizin card and normal items in that order, so they
 * fill rows 0 to 2 with AcceptBt0 to AcceptBt2. OpenGiftBox logs in and opens the box. Refusals
 * are checked two ways. A server refusal happens when the inventory is filled after the client
 * loaded it. A client refusal happens when the client already knows the cards have no room, or
 * that the points would pass their maximum. Each refusal test asserts that the gift stays in the
 * player's list.
 */
using System.Linq;
using Xunit;

// The gift box, as a person runs it from Home against the game server stand-in, and the accept's checks
[Collection("Engine")]
public class GiftTest
{
	/// <summary>
	/// Gift type codes passed to AddGift, and the same codes the screen's rows are read against.
	/// </summary>
	const int Money = 1, NormalItem = 2, Conspiracy = 20;
	const int CardId = 11000001, ItemId = 1;

	static GameServer.Player AddPlayerWithGifts(GameSession game)
	{
		GameServer.Player player = HomeTest.AddPlayer(game, "Alice");
		// A money gift carries -1 as its item id and the amount as its count.
		game._server._giftEndpoints.AddGift(player, Money, -1, 500);
		game._server._giftEndpoints.AddGift(player, NormalItem, CardId, 1);
		game._server._giftEndpoints.AddGift(player, NormalItem, ItemId, 3);
		return player;
	}

	static string OpenGiftBox(GameSession game)
	{
		HomeTest.LogInToHome(game);
		game.Run("tap GiftBt", "wait 3");
		return game.Show();
	}

	static void FillKaizinCards(GameSession game, GameServer.Player player)
	{
		// AddKaizinCards takes an "id x count" string. The count is the room left, so the player
		// ends with exactly MaxKaizinCardCount cards whatever they held before.
		new GameServer.InventoryEndpoints(game._server._state).AddKaizinCards(player, CardId + "x" + (GameServer.InventoryEndpoints.MaxKaizinCardCount - player._kaizinCards.Count));
	}

	/// <summary>
	/// Error codes returned in the accept result's errors. Each selects the caption "gift_error_"
	/// plus the code.
	/// </summary>
	const int KaizinCardInventoryFull = 2, NoSuchGift = 1, PartsCardInventoryFull = 3;

	[Fact]
	public void TheGiftBadgeListsTheGiftsAndAnAcceptedCardGoesToThePlayer()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = AddPlayerWithGifts(game);
			string screen = OpenGiftBox(game);
			Assert.Contains("[PresentSceneUi]", screen);
			Assert.Contains("\"" + CapDbMgr.GetCap("reward_type_money") + "\"", HomeTest.Block(screen, "PresentContentsUi0"));
			Assert.Contains("\"" + CapDbMgr.GetCap("kaizin_card_name_" + CardId) + "\"", HomeTest.Block(screen, "PresentContentsUi1"));
			Assert.Contains("\"" + CapDbMgr.GetCap("normal_item_name_" + ItemId) + "\"", HomeTest.Block(screen, "PresentContentsUi2"));

			// AcceptBt1 is the card row. Once it is accepted, the item gift moves up into row 1
			// and no row 2 is left.
			game.Run("tap AcceptBt1", "wait 3");
			screen = game.Show();
			Assert.Contains(CapDbMgr.GetCap("receive_item", CapDbMgr.GetCap("kaizin_card_name_" + CardId)), screen);
			Assert.Contains("(tap AcceptBt1)", screen);
			Assert.DoesNotContain("(tap AcceptBt2)", screen);
			Assert.Equal(1, player._kaizinCards.Values.Count(card => card.itemId == CardId));
			// Three gifts less the accepted one leaves 2.
			Assert.Equal(2, player._home._gifts.Count);
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void ACardWithNoRoomIsRefusedByTheServerWithItsMessage()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = AddPlayerWithGifts(game);
			OpenGiftBox(game);
			// Filled past what the client knows
			FillKaizinCards(game, player);
			game.Run("tap AcceptBt1", "wait 3");
			string screen = game.Show();
			Assert.Contains(CapDbMgr.GetCap("gift_error_" + KaizinCardInventoryFull), screen);
			Assert.DoesNotContain(CapDbMgr.GetCap("receive_item", CapDbMgr.GetCap("kaizin_card_name_" + CardId)), screen);
			Assert.Equal(GameServer.InventoryEndpoints.MaxKaizinCardCount, player._kaizinCards.Count);
			// A refusal keeps all three gifts.
			Assert.Equal(3, player._home._gifts.Count);
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void APartsCardWithNoRoomIsRefusedByTheServerWithItsMessage()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = HomeTest.AddPlayer(game, "Alice");
			game._server._giftEndpoints.AddGift(player, NormalItem, 20000002, 1);
			// The parts cards are filled to their maximum before login. The only gift, in row 0,
			// is then refused by the server with code 3.
			new GameServer.InventoryEndpoints(game._server._state).AddPartsCards(player, "20000001x" + GameServer.InventoryEndpoints.MaxPartsCardCount);
			OpenGiftBox(game);
			game.Run("tap AcceptBt0", "wait 3");
			Assert.Contains(CapDbMgr.GetCap("gift_error_" + PartsCardInventoryFull), game.Show());
			Assert.Equal(GameServer.InventoryEndpoints.MaxPartsCardCount, player._partsCards.Count);
			Assert.Single(player._home._gifts);
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void AnAcceptedCostumeOpensTheCostumeRewardPopUp()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = HomeTest.AddPlayer(game, "Alice");
			// A type-3 gift with item 1, which the asserts show arriving as costume 1.
			game._server._giftEndpoints.AddGift(player, 3, 1, 1);
			OpenGiftBox(game);
			// The accept's message popup must be tapped away before the costume reward popup
			// opens.
			game.Run("tap AcceptBt0", "wait 3", "tap MsgPopUpUi", "wait 2");
			string screen = game.Show();
			Assert.Contains("[CostumeRewardPopUpUi]", screen);
			Assert.Contains("\"" + CapDbMgr.GetCap("costume_name_1") + "\"", HomeTest.Block(screen, "CostumeFullUi"));
			Assert.Equal(new[] { 1 }, player._costumeIds);
			game.Run("tap CostumeRewardPopUpUi", "wait 2");
			Assert.DoesNotContain("[CostumeRewardPopUpUi]", game.Show());
			Assert.Empty(game._errors);
		}
	}

	// The cards that the client has held since the login stop the accept before a request, with no gacha visit: the
	// server, which has room again, keeps the gift
	[Fact]
	public void TheClientRefusesACardThatItKnowsHasNoRoom()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = HomeTest.AddPlayer(game, "Alice");
			game._server._giftEndpoints.AddGift(player, NormalItem, CardId, 1);
			FillKaizinCards(game, player);
			HomeTest.LogInToHome(game);
			// One card is removed on the server after login, so the server has room while the
			// client still counts the maximum.
			player._kaizinCards.Remove(player._kaizinCards.Keys.First());
			game.Run("tap GiftBt", "wait 3", "tap AcceptBt0", "wait 3");
			Assert.Contains(CapDbMgr.GetCap("not_enough_kaizin_card_slot"), game.Show());
			Assert.Single(player._home._gifts);
			// The count still at the maximum less one, with the gift kept, shows that no accept
			// request reached the server.
			Assert.Equal(GameServer.InventoryEndpoints.MaxKaizinCardCount - 1, player._kaizinCards.Count);
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void TheClientRefusesConspiracyPointsOverTheirLimit()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = HomeTest.AddPlayer(game, "Alice");
			game._server._giftEndpoints.AddGift(player, Conspiracy, -1, 20);
			// Ten below the maximum, so the 20-point gift would pass it by 10.
			player._conspiracyPoint = GameServer.GachaEndpoints.MaxConspiracyPoint - 10;
			HomeTest.LogInToHome(game);
			// The shop and gacha info is fetched first so the client holds the player's current
			// points to check the gift against.
			ClCvEventMgr.SendReqGetInfoEvent_ShopGachaUi(null, eventArgs => { });
			game.Run("wait 2", "tap GiftBt", "wait 3", "tap AcceptBt0", "wait 3");
			Assert.Contains(CapDbMgr.GetCap("exceeds_max_ally_point"), game.Show());
			Assert.Single(player._home._gifts);
			Assert.Empty(game._errors);
		}
	}

	[Fact]
	public void TheServerGivesAllTheRewardsOnceAndRefusesAGiftThatIsGone()
	{
		using (GameSession game = new GameSession())
		{
			GameServer.Player player = HomeTest.AddPlayer(game, "Alice");
			var gift = game._server._giftEndpoints.AddGift(player, Money, -1, 500);
			// The item gift's reward is copied onto the money gift, and that second gift is
			// removed. One gift then carries both rewards.
			gift.rewards.Add(game._server._giftEndpoints.AddGift(player, NormalItem, ItemId, 3).rewards[0]);
			player._home._gifts.RemoveAt(1);
			string path = "/players/" + player._playerId + "/gifts/accept";
			string body = "{\"giftId\":" + gift.id + "}";

			// Accept is called without the client, using the path and a JSON body naming the gift
			// id.
			var result = game._server._giftEndpoints.Accept(path, body);
			Assert.Empty(result.errors);
			Assert.Equal(new[] { gift.id }, result.removedGifts);
			Assert.Equal(500, player._money);
			Assert.Equal(3, player._normalItems[ItemId]);

			// The same gift accepted again is refused with NoSuchGift, and the money stays at the
			// single 500.
			result = game._server._giftEndpoints.Accept(path, body);
			Assert.Equal(new[] { NoSuchGift }, result.errors);
			Assert.Equal(500, player._money);
		}
	}
}
