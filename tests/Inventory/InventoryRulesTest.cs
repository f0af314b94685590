using System.Linq;
using Newtonsoft.Json;
using Xunit;

// The server stand-in's rules for selling, breaking down and locking cards, and the price that the client shows
[Collection("Engine")]
public class InventoryRulesTest
{
	/// <summary>
	/// A new ServerState is built on every call, so tests share no server data. The player is
	/// stored under id 7, which is why every path below begins /players/7/. The assertions below
	/// take the cards to be numbered 1, 2, 3 and so on, in the order the string lists them.
	/// </summary>
	static GameServer.InventoryEndpoints Endpoints(string cards, out GameServer.Player player)
	{
		GameServer.ServerState state = new GameServer.ServerState(new GameServer.ServerOptions());
		player = new GameServer.Player { _playerId = 7 };
		state._players[7] = player;
		GameServer.InventoryEndpoints endpoints = new GameServer.InventoryEndpoints(state);
		endpoints.AddKaizinCards(player, cards);
		return endpoints;
	}

	// The error codes (Entity.ItemErrorType)
	const int NotOwned = 1, Equipped = 2, Locked = 3, NoItem = 4, TooMany = 5;

	/// <summary>
	/// Both bodies carry itemCategory 1. Items with no arguments serializes an empty itemNos array,
	/// which the sale answers with NoItem.
	/// </summary>
	static string Items(params long[] nos)
	{
		return JsonConvert.SerializeObject(new { itemNos = nos, itemCategory = 1 });
	}

	static string Item(long no)
	{
		return JsonConvert.SerializeObject(new { itemNo = no, itemCategory = 1 });
	}

	[Fact]
	public void ASaleWithAnEquippedOrLockedCardSellsNothing()
	{
		GameServer.Player player;
		// Card 2 has the e suffix and is equipped, and card 3 is locked first. Together they give
		// refusals for an equipped card, a locked card, a number listed twice and a number the
		// player does not own.
		GameServer.InventoryEndpoints endpoints = Endpoints("11000001,11000001e,12000001", out player);
		endpoints.Lock("/players/7/items/lock", Item(3));

		Assert.Equal(Equipped, endpoints.Sell("/players/7/items/sell", Items(1, 2)).error);
		Assert.Equal(Locked, endpoints.BreakDown("/players/7/items/breakDown", Items(1, 3)).error);
		Assert.Equal(NotOwned, endpoints.Sell("/players/7/items/sell", Items(1, 1)).error);
		Assert.Equal(NotOwned, endpoints.Sell("/players/7/items/sell", Items(9)).error);
		Assert.Equal(NoItem, endpoints.Sell("/players/7/items/sell", Items()).error);
		// A refused request changes nothing: all three cards stay and no money is paid, even
		// though card 1 in each list could be sold.
		Assert.Equal(3, player._kaizinCards.Count);
		Assert.Equal(0, player._money);

		// A second Lock call on the locked card 3 unlocks it, as isLocked false shows, so cards 1
		// and 3 can now be sold.
		var unlocked = endpoints.Lock("/players/7/items/lock", Item(3));
		Assert.False(unlocked.isLocked);
		var sold = endpoints.Sell("/players/7/items/sell", Items(1, 3));
		Assert.Equal(0, sold.error);
		Assert.Equal(400, sold.money.delta);
		Assert.Equal(new long[] { 2 }, player._kaizinCards.Keys.ToArray());
	}

	[Fact]
	public void MoreCardsThanTheMostAtOnceAreRefused()
	{
		GameServer.Player player;
		// The x11 suffix gives eleven copies of card 11000001, numbered 1 to 11.
		GameServer.InventoryEndpoints endpoints = Endpoints("11000001x11", out player);
		// The server's limit is tied to the client's MaxSellCardCount. Eleven numbers go one past
		// it and are refused; ten sell for 10 × 100 = 1000, the price 100 being the one the price
		// test gives for extLv 0 and cal 0.
		Assert.Equal(ClientLogicConst._data.MaxSellCardCount, GameServer.InventoryEndpoints.MaxItemsAtOnce);
		Assert.Equal(TooMany, endpoints.Sell("/players/7/items/sell", Items(Enumerable.Range(1, 11).Select(i => (long)i).ToArray())).error);
		Assert.Equal(0, endpoints.Sell("/players/7/items/sell", Items(Enumerable.Range(1, 10).Select(i => (long)i).ToArray())).error);
		Assert.Equal(1000, player._money);
	}

	[Fact]
	public void ThePriceGrowsWithTheLevelUpToTheCapAndBothSidesAgree()
	{
		GameServer.Player player;
		GameServer.InventoryEndpoints endpoints = Endpoints("11000001", out player);
		// Each case is extLv, cal and expected price for card 11000001. At extLv 0 the price stays
		// 100 up to cal 499 and is 110 at 500. A cal of 1000000 gives 290, and extLv 2 with the
		// same cal gives 310.
		var cases = new (int extLv, long cal, int price)[] { (0, 0L, 100), (0, 499L, 100), (0, 500L, 110), (0, 1000000L, 290), (2, 1000000L, 310) };
		foreach (var c in cases) {
			// Server and client are checked against the same value, so any difference between
			// their price rules fails here.
			Assert.Equal(c.price, endpoints.GetSellPrice(11000001, c.extLv, c.cal));
			Assert.Equal(c.price, KaizinCardDbMgr.GetSellPriceIncludeLv(11000001, c.extLv, c.cal));
		}
	}
}
