/*
 * Each test gets a fresh ServerState with one account and a GachaEndpoints over it, because xUnit
 * builds a new instance per test. The tests call the endpoint methods directly with a path naming
 * the player and a JSON body from Draw. They then check both the returned result and the player's
 * fields in the state, so a refusal must leave points, tickets and cards untouched.
 */
using GameServer;
using Xunit;

// The game server stand-in's gacha rules that the gacha screens rest on: a conspiracy draw spends 100 points a card,
// 1 to 10 in a row; a box draw spends a ticket; both refuse and change nothing otherwise
public class GachaEndpointsTest
{
	readonly ServerState _state = new ServerState(new ServerOptions());
	readonly GachaEndpoints _endpoints;
	// The refusals (Entity.GachaErrorType, which the client and the server each compile)
	const int NotEnoughConspiracyPoint = 1;
	const int NotEnoughGachaTicket = 2;
	const int OverMaxKaizinCard = 3;
	/// <summary>
	/// Also the answer for a count outside 1 to 10 and for a box draw while no gacha event is set.
	/// </summary>
	const int NoSuchGacha = 4;

	readonly GameServer.Player _player;
	readonly string _path;

	public GachaEndpointsTest()
	{
		_endpoints = new GachaEndpoints(_state);
		Account account = _state.AddAccount(0, 4, "kim01", null, null, 0);
		_player = _state._players[account._playerId];
		_path = "/players/" + _player._playerId + "/gacha/playGacha";
	}

	/// <summary>
	/// Builds the request body by concatenation, e.g. Draw(id, 3) gives
	/// {"gachaId":id,"count":3,"byTicket":false}.
	/// </summary>
	static string Draw(int gachaId, int count, bool byTicket = false)
	{
		return "{\"gachaId\":" + gachaId + ",\"count\":" + count + ",\"byTicket\":" + (byTicket ? "true" : "false") + "}";
	}

	[Fact]
	public void AConspiracyDrawSpends100PointsACardAndGivesCardsOfTheTable()
	{
		_player._conspiracyPoint = 350;
		var result = _endpoints.PlayGacha(_path, Draw(GachaEndpoints.ConspiracyGacha, 3));
		Assert.Equal(0, result.error);
		// 350 − 3 × 100 leaves 50, both in the answer and on the player.
		Assert.Equal(50, result.conspiracyPoint);
		Assert.Equal(50, _player._conspiracyPoint);
		Assert.Equal(3, result.cardIds.Count);
		Assert.Equal(3, _player._kaizinCards.Count);
		// Reads the card table that is copied beside the test binaries; each drawn card number
		// must map to a row whose kaizinType is above 0.
		var table = Newtonsoft.Json.Linq.JArray.Parse(System.IO.File.ReadAllText(System.IO.Path.Combine(System.AppContext.BaseDirectory, "Resources", "Data", "KaizinCardDb.json")));
		foreach (long no in result.cardNos)
			Assert.Contains(table, row => (int)row["id"] == _player._kaizinCards[no].itemId && (int?)row["kaizinType"] > 0);
	}

	[Fact]
	public void AConspiracyDrawBeyondThePointsOrTenCardsIsRefused()
	{
		_player._conspiracyPoint = 350;
		Assert.Equal(NotEnoughConspiracyPoint, _endpoints.PlayGacha(_path, Draw(GachaEndpoints.ConspiracyGacha, 4)).error);
		_player._conspiracyPoint = 5000;
		// Counts 11 and 0 are refused as no such gacha even with 5000 points, before any points
		// are checked.
		Assert.Equal(NoSuchGacha, _endpoints.PlayGacha(_path, Draw(GachaEndpoints.ConspiracyGacha, 11)).error);
		Assert.Equal(NoSuchGacha, _endpoints.PlayGacha(_path, Draw(GachaEndpoints.ConspiracyGacha, 0)).error);
		Assert.Equal(5000, _player._conspiracyPoint);
		Assert.Empty(_player._kaizinCards);
		Assert.Equal(0, _endpoints.PlayGacha(_path, Draw(GachaEndpoints.ConspiracyGacha, 10)).error);
		// Ten cards is the upper bound: 5000 − 1000.
		Assert.Equal(4000, _player._conspiracyPoint);
	}

	[Fact]
	public void ABoxDrawSpendsATicketAndIsRefusedWithNoneOrNoEvent()
	{
		_player._gachaTickets[GachaEndpoints.SerialPremium] = 1;
		// A ticket is held but no event number is set, so the box is refused; once _gachaEventNo
		// is set, the same draw spends the only ticket.
		Assert.Equal(NoSuchGacha, _endpoints.PlayGacha(_path, Draw(GachaEndpoints.SerialPremium, 1, true)).error);

		_state._gachaEventNo = 7;
		var result = _endpoints.PlayGacha(_path, Draw(GachaEndpoints.SerialPremium, 1, true));
		Assert.Equal(0, result.error);
		Assert.Equal(0, result.gachaTicket);
		Assert.Single(_player._kaizinCards);

		result = _endpoints.PlayGacha(_path, Draw(GachaEndpoints.SerialPremium, 1, true));
		Assert.Equal(NotEnoughGachaTicket, result.error);
		Assert.Null(result.cardIds);
		Assert.Single(_player._kaizinCards);
	}

	[Fact]
	public void ADrawThatWouldNotFitTheCardRoomIsRefused()
	{
		// Funds Max − 2 single draws plus 300 points, leaving room for two cards, so a draw of 3
		// is refused and the 300 stays.
		_player._conspiracyPoint = 100 * (GachaEndpoints.MaxKaizinCardCount - 2) + 300;
		for (int i = 0; i < GachaEndpoints.MaxKaizinCardCount - 2; i++)
			Assert.Equal(0, _endpoints.PlayGacha(_path, Draw(GachaEndpoints.ConspiracyGacha, 1)).error);
		Assert.Equal(OverMaxKaizinCard, _endpoints.PlayGacha(_path, Draw(GachaEndpoints.ConspiracyGacha, 3)).error);
		Assert.Equal(300, _player._conspiracyPoint);
	}

	[Fact]
	public void TheInfoOpensTheEventTabOnlyWhileItsBoxIs()
	{
		_player._conspiracyPoint = 120;
		var info = _endpoints.GetGachaHomeInfo("/players/" + _player._playerId + "/gacha/getGachaHomeInfo", "http://x/links/");
		Assert.False(info.eventGachaEnabled);
		Assert.Equal(120, info.conspiracyPoint);
		_state._gachaEventNo = 7;
		info = _endpoints.GetGachaHomeInfo("/players/" + _player._playerId + "/gacha/getGachaHomeInfo", "http://x/links/");
		Assert.True(info.eventGachaEnabled);
		Assert.Equal(7, info.eventGachaEventNo);
	}

	[Theory]
	[InlineData(350, 3)]
	[InlineData(99, 0)]
	[InlineData(1000, 10)]
	[InlineData(1500, 10)]
	public void TheSerialCountIsThePointsOver100UpTo10(int points, int count)
	{
		// Client-side count: 350 gives 3, 99 gives 0, and 1500 is capped at 10.
		Assert.Equal(count, GachaScene.GetSerialConspiracyCount(points));
	}
}
