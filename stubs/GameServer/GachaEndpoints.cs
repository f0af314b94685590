// The game server stand-in (not the real server): the gacha, /players/{0}/gacha/getGachaHomeInfo and
// /players/{0}/gacha/playGacha. Each answers from the request and the player it keeps (ServerState); Server calls it
// under its lock and sends the result back as JSON.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GameServer
{
	public class GachaEndpoints
	{
		// The gachas: the conspiracy gacha, paid with points, and the event's box gacha, paid with tickets (the client's
		// GachaDbData.GachaId)
		public const int ConspiracyGacha = 0;
		public const int SerialPremium = 3;
		// A conspiracy draw costs 100 points a card, and at most 10 are drawn in a row
		public const int ConspiracyPointPerCard = 100;
		public const int MaxSerialCount = 10;
		public const int MaxConspiracyPoint = 5000;
		public const int MaxKaizinCardCount = InventoryEndpoints.MaxKaizinCardCount;

		readonly ServerState _state;
		readonly Random _random = new Random();
		List<int> _cardIds;

		public GachaEndpoints(ServerState state)
		{
			_state = state;
		}

		/// <summary>
		/// The command line's gacha switches: the event whose box gacha is open, and the points and tickets of the players
		/// made from the command line.
		/// </summary>
		public void SetUp(ServerOptions options)
		{
			_state._gachaEventNo = options._gachaEventNo;
			foreach (Player player in _state._players.Values) {
				player._conspiracyPoint = Math.Min(options._conspiracyPoint, MaxConspiracyPoint);
				if (options._gachaTicket > 0) {
					player._gachaTickets[SerialPremium] = options._gachaTicket;
				}
			}
		}

		/// <summary>
		/// The player's points, tickets and card room, and which tabs are open: the event tab while an event's box gacha is.
		/// The box's card list is a page under links.
		/// </summary>
		public Entity.GachaHomeInfo GetGachaHomeInfo(string path, string links)
		{
			Player player = _state.FindPlayer(path);
			Entity.GachaHomeInfo info = new Entity.GachaHomeInfo();
			info.conspiracyPoint = player._conspiracyPoint;
			info.maxConspiracyPoint = MaxConspiracyPoint;
			info.kaizinCardCount = player._kaizinCards.Count;
			info.maxKaizinCardCount = MaxKaizinCardCount;
			info.eventGachaEventNo = _state._gachaEventNo;
			info.eventGachaEnabled = _state._gachaEventNo > 0;
			info.gachaTickets = new List<Entity.GachaTicket>();
			foreach (KeyValuePair<int, int> ticket in player._gachaTickets) {
				info.gachaTickets.Add(new Entity.GachaTicket { gachaId = ticket.Key, count = ticket.Value });
			}
			info.gachaBoxInfos = new List<Entity.GachaBoxInfo>();
			info.gachaBoxInfos.Add(new Entity.GachaBoxInfo { gachaId = SerialPremium, winner1 = FindWinner(player, 0),
				winner2 = FindWinner(player, 1), cardReviewWebUrl = links + "gachaBox/" + SerialPremium });
			return info;
		}

		/// <summary>
		/// A draw. The conspiracy gacha takes 100 points a card, 1 to 10 cards, and refuses with too few points; the box
		/// gacha takes one ticket for one card and refuses with none, or while no event is open. Both refuse when the cards
		/// would not fit. The cards are drawn at random from the card table and added to the player's cards.
		/// </summary>
		public Entity.PlayGachaResult PlayGacha(string path, string body)
		{
			Entity.PlayGachaParam param = ServerState.Parse<Entity.PlayGachaParam>(body);
			Player player = _state.FindPlayer(path);
			Entity.PlayGachaResult result = new Entity.PlayGachaResult();
			result.error = (int)CheckGacha(player, param);
			if (result.error == (int)Entity.GachaErrorType.NONE) {
				if (param.gachaId == ConspiracyGacha) {
					player._conspiracyPoint -= ConspiracyPointPerCard * param.count;
				}
				else {
					player._gachaTickets[param.gachaId] = GetTicket(player, param.gachaId) - 1;
				}
				result.cardNos = new List<long>();
				result.cardIds = new List<int>();
				List<int> cardIds = GetCardIds();
				for (int i = 0; i < param.count; i++) {
					Entity.KaizinCard card = new Entity.KaizinCard();
					card.itemId = cardIds[_random.Next(cardIds.Count)];
					result.cardNos.Add(_state.AddKaizinCard(player, card));
					result.cardIds.Add(card.itemId);
				}
			}
			result.conspiracyPoint = player._conspiracyPoint;
			result.gachaTicket = GetTicket(player, SerialPremium);
			result.kaizinCardCount = player._kaizinCards.Count;
			return result;
		}

		Entity.GachaErrorType CheckGacha(Player player, Entity.PlayGachaParam param)
		{
			if (param.gachaId == ConspiracyGacha) {
				if (param.count < 1 || param.count > MaxSerialCount) {
					return Entity.GachaErrorType.NO_SUCH_GACHA;
				}
				if (player._conspiracyPoint < ConspiracyPointPerCard * param.count) {
					return Entity.GachaErrorType.NOT_ENOUGH_CONSPIRACYPOINT;
				}
			}
			else if (param.gachaId == SerialPremium) {
				if (param.count != 1 || !param.byTicket || _state._gachaEventNo <= 0) {
					return Entity.GachaErrorType.NO_SUCH_GACHA;
				}
				if (GetTicket(player, param.gachaId) <= 0) {
					return Entity.GachaErrorType.NOT_ENOUGH_GACHA_TICKET;
				}
			}
			else {
				return Entity.GachaErrorType.NO_SUCH_GACHA;
			}
			if (player._kaizinCards.Count + param.count > MaxKaizinCardCount) {
				return Entity.GachaErrorType.OVER_MAX_KAIZIN_CARD;
			}
			return Entity.GachaErrorType.NONE;
		}

		static int GetTicket(Player player, int gachaId)
		{
			int count;
			return player._gachaTickets.TryGetValue(gachaId, out count) ? count : 0;
		}

		// The names of the other players who hold cards, latest first: the box's winners that the event screen shows
		string FindWinner(Player player, int index)
		{
			List<Player> winners = new List<Player>();
			foreach (Player other in _state._players.Values) {
				if (other != player && other._kaizinCards.Count > 0 && !string.IsNullOrEmpty(other._name)) {
					winners.Insert(0, other);
				}
			}
			return index < winners.Count ? winners[index]._name : null;
		}

		// The card ids of the card table (Resources/Data/KaizinCardDb.json, as the client has it) that a player can hold:
		// those of a kaizin type (the enemies' cards have none)
		List<int> GetCardIds()
		{
			if (_cardIds != null) {
				return _cardIds;
			}
			_cardIds = new List<int>();
			foreach (JToken row in ServerState.ReadTable("KaizinCardDb.json")) {
				if (row["kaizinType"] != null && (int)row["kaizinType"] != 0) {
					_cardIds.Add((int)row["id"]);
				}
			}
			if (_cardIds.Count == 0) {
				throw new FileNotFoundException("no card table (Resources/Data/KaizinCardDb.json) above " + AppContext.BaseDirectory);
			}
			return _cardIds;
		}
	}
}
