// The game server stand-in (not the real server): the inventory, /players/{0}/kaizinCards/list, /players/{0}/items/sell,
// /players/{0}/items/lock, /players/{0}/items/breakDown, /players/{0}/partsCards/list, /players/{0}/partsCards/equip,
// /players/{0}/partsCards/unequip, /players/{0}/kaizinCards/equip and /players/{0}/kaizinCards/unequip. Each answers from the request and the player it keeps
// (ServerState); Server calls it under its lock and sends the result back as JSON. The card rules (level, price, what a
// break-down gives) come from the card table that the client has (Resources/Data/KaizinCardDb.json, PartsCardDb.json).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GameServer
{
	public class InventoryEndpoints
	{
		// The item categories (the client's InventorySceneUiCtrl)
		public const int KaizinCardCategory = 1;
		public const int PartsCardCategory = 2;
		// The most cards a sale or a break-down takes at once (the client's ClientLogicConstData.MaxSellCardCount)
		public const int MaxItemsAtOnce = 10;
		public const int MaxKaizinCardCount = 100;
		// The parts inventory's room (the client's parts list shows it)
		public const int MaxPartsCardCount = 60;
		// The most cards that the deck holds (the deck editor's slots)
		public const int MaxDeckKaizinCardCount = 3;

		readonly ServerState _state;
		readonly Dictionary<int, JToken> _cardRows = ReadRows("KaizinCardDb.json");
		readonly Dictionary<int, JToken> _partsRows = ReadRows("PartsCardDb.json");

		public InventoryEndpoints(ServerState state)
		{
			_state = state;
		}

		/// <summary>
		/// The cards of the players made from the command line (--kaizin-cards), a comma list of CARDID[@CAL][e][xCOUNT]:
		/// the card, its cal, e for one that a deck holds, and how many.
		/// </summary>
		public void SetUp(ServerOptions options)
		{
			foreach (Player player in _state._players.Values) {
				foreach (string spec in options._kaizinCards) {
					AddKaizinCards(player, spec);
				}
				foreach (string spec in options._partsCards) {
					AddPartsCards(player, spec);
				}
			}
		}

		public void AddKaizinCards(Player player, string spec)
		{
			foreach (string item in spec.Split(',', StringSplitOptions.RemoveEmptyEntries)) {
				Match match = Regex.Match(item.Trim(), @"^(\d+)(?:@(\d+))?(e)?(?:x(\d+))?$");
				if (!match.Success) {
					throw new FormatException("--kaizin-cards " + item + ": CARDID[@CAL][e][xCOUNT]");
				}
				int count = match.Groups[4].Success ? int.Parse(match.Groups[4].Value) : 1;
				for (int i = 0; i < count; i++) {
					Entity.KaizinCard card = new Entity.KaizinCard();
					card.itemId = int.Parse(match.Groups[1].Value);
					card.cal = match.Groups[2].Success ? long.Parse(match.Groups[2].Value) : 0;
					long no = _state.AddKaizinCard(player, card);
					if (match.Groups[3].Success) {
						player._equippedKaizinCardNos.Add(no);
					}
				}
			}
		}

		/// <summary>
		/// Parts cards (--parts-cards), a comma list of CARDID[xCOUNT].
		/// </summary>
		public void AddPartsCards(Player player, string spec)
		{
			foreach (string item in spec.Split(',', StringSplitOptions.RemoveEmptyEntries)) {
				Match match = Regex.Match(item.Trim(), @"^(\d+)(?:x(\d+))?$");
				if (!match.Success) {
					throw new FormatException("--parts-cards " + item + ": CARDID[xCOUNT]");
				}
				int count = match.Groups[2].Success ? int.Parse(match.Groups[2].Value) : 1;
				for (int i = 0; i < count; i++) {
					_state.AddPartsCard(player, int.Parse(match.Groups[1].Value));
				}
			}
		}

		public Entity.PartsCardListResult PartsCardList(string path)
		{
			Player player = _state.FindPlayer(path);
			Entity.PartsCardListResult result = new Entity.PartsCardListResult();
			result.partsCards = new List<Entity.OwnedPartsCard>();
			foreach (KeyValuePair<long, int> pair in player._partsCards) {
				Entity.OwnedPartsCard owned = new Entity.OwnedPartsCard();
				owned.no = pair.Key;
				owned.itemId = pair.Value;
				owned.ctime = pair.Key;
				long kaizinCardNo;
				player._partsCardWearers.TryGetValue(pair.Key, out kaizinCardNo);
				owned.kaizinCardNo = kaizinCardNo;
				result.partsCards.Add(owned);
			}
			return result;
		}

		/// <summary>
		/// Puts the parts card on the first kaizin card in a deck (by number) that wears none of its category: a card has
		/// one slot a category.
		/// </summary>
		public Entity.EquipPartsCardResult EquipPartsCard(string path, string body)
		{
			Player player = _state.FindPlayer(path);
			Entity.EquipPartsCardParam param = ServerState.Parse<Entity.EquipPartsCardParam>(body);
			Entity.EquipPartsCardResult result = new Entity.EquipPartsCardResult();
			if (!player._partsCards.ContainsKey(param.partsCardNo)) {
				result.error = (int)Entity.ItemErrorType.NOT_OWNED;
				return result;
			}
			if (player._partsCardWearers.ContainsKey(param.partsCardNo)) {
				result.error = (int)Entity.ItemErrorType.EQUIPPED;
				return result;
			}
			int category = RowInt(_partsRows, player._partsCards[param.partsCardNo], "partsCategory", 0);
			foreach (long kaizinCardNo in player._equippedKaizinCardNos.OrderBy(no => no)) {
				bool isSlotTaken = player._partsCardWearers.Any(pair => pair.Value == kaizinCardNo
					&& RowInt(_partsRows, player._partsCards[pair.Key], "partsCategory", 0) == category);
				if (!isSlotTaken) {
					player._partsCardWearers[param.partsCardNo] = kaizinCardNo;
					result.kaizinCardNo = kaizinCardNo;
					return result;
				}
			}
			result.error = (int)Entity.ItemErrorType.NO_SLOT;
			return result;
		}

		public Entity.EquipPartsCardResult UnequipPartsCard(string path, string body)
		{
			Player player = _state.FindPlayer(path);
			Entity.EquipPartsCardParam param = ServerState.Parse<Entity.EquipPartsCardParam>(body);
			return new Entity.EquipPartsCardResult { error = TakeOff(player._partsCards.ContainsKey(param.partsCardNo), () => player._partsCardWearers.Remove(param.partsCardNo)) };
		}

		/// <summary>
		/// Puts the kaizin card into the deck: at the slot (its place in the deck's number order) in place of the card
		/// there, or else in a new slot while the deck has room.
		/// </summary>
		public Entity.EquipKaizinCardResult EquipKaizinCard(string path, string body)
		{
			Player player = _state.FindPlayer(path);
			Entity.EquipKaizinCardParam param = ServerState.Parse<Entity.EquipKaizinCardParam>(body);
			Entity.EquipKaizinCardResult result = new Entity.EquipKaizinCardResult();
			List<long> deck = player._equippedKaizinCardNos.OrderBy(no => no).ToList();
			if (!player._kaizinCards.ContainsKey(param.kaizinCardNo)) {
				result.error = (int)Entity.ItemErrorType.NOT_OWNED;
			}
			else if (deck.Contains(param.kaizinCardNo)) {
				result.error = (int)Entity.ItemErrorType.EQUIPPED;
			}
			else if (param.equipSlotIndex >= 0 && param.equipSlotIndex < deck.Count) {
				player._equippedKaizinCardNos.Remove(deck[param.equipSlotIndex]);
				player._equippedKaizinCardNos.Add(param.kaizinCardNo);
			}
			else if (deck.Count >= MaxDeckKaizinCardCount) {
				result.error = (int)Entity.ItemErrorType.NO_SLOT;
			}
			else {
				player._equippedKaizinCardNos.Add(param.kaizinCardNo);
			}
			return result;
		}

		public Entity.EquipKaizinCardResult UnequipKaizinCard(string path, string body)
		{
			Player player = _state.FindPlayer(path);
			Entity.EquipKaizinCardParam param = ServerState.Parse<Entity.EquipKaizinCardParam>(body);
			// A deck keeps its last card: a battle needs one
			if (player._equippedKaizinCardNos.Count == 1 && player._equippedKaizinCardNos.Contains(param.kaizinCardNo)) {
				return new Entity.EquipKaizinCardResult { error = (int)Entity.ItemErrorType.LAST_CARD };
			}
			return new Entity.EquipKaizinCardResult { error = TakeOff(player._kaizinCards.ContainsKey(param.kaizinCardNo), () => player._equippedKaizinCardNos.Remove(param.kaizinCardNo)) };
		}

		// An unequip: NOT_OWNED, NOT_EQUIPPED, or 0 once taken off
		static int TakeOff(bool isOwned, Func<bool> takeOff)
		{
			return (int)(!isOwned ? Entity.ItemErrorType.NOT_OWNED : takeOff() ? Entity.ItemErrorType.NONE : Entity.ItemErrorType.NOT_EQUIPPED);
		}

		public Entity.KaizinCardListResult KaizinCardList(string path)
		{
			Player player = _state.FindPlayer(path);
			Entity.KaizinCardListResult result = new Entity.KaizinCardListResult();
			result.kaizinCards = new List<Entity.OwnedKaizinCard>();
			result.maxKaizinCardCount = MaxKaizinCardCount;
			foreach (KeyValuePair<long, Entity.KaizinCard> pair in player._kaizinCards) {
				Entity.OwnedKaizinCard owned = new Entity.OwnedKaizinCard();
				owned.no = pair.Key;
				owned.itemId = pair.Value.itemId;
				owned.extLv = pair.Value.extLv;
				owned.cal = pair.Value.cal;
				owned.cost = RowInt(_cardRows, pair.Value.itemId, "cost", 0);
				owned.isEquipped = player._equippedKaizinCardNos.Contains(pair.Key);
				owned.isLocked = player._lockedKaizinCardNos.Contains(pair.Key);
				owned.partsCards = player._partsCardWearers.Where(wearer => wearer.Value == pair.Key)
					.Select(wearer => new Entity.OwnedPartsCard { no = wearer.Key, itemId = player._partsCards[wearer.Key], ctime = wearer.Key, kaizinCardNo = pair.Key }).ToList();
				result.kaizinCards.Add(owned);
			}
			return result;
		}

		/// <summary>
		/// Sells the cards: all of them or, when one is not the player's, is in a deck or is locked, none. The money is
		/// the sum of the cards' prices at their level.
		/// </summary>
		public Entity.SellItemsResult Sell(string path, string body)
		{
			Player player = _state.FindPlayer(path);
			Entity.SellItemsParam param = ServerState.Parse<Entity.SellItemsParam>(body);
			Entity.SellItemsResult result = new Entity.SellItemsResult();
			// Parts cards sell as kaizin cards do, none that a card wears; each goes for its row's price
			bool isParts = param.itemCategory == PartsCardCategory;
			result.error = (int)(isParts ? CheckItems(param, player._partsCards.ContainsKey, player._partsCardWearers.ContainsKey, no => false) : CheckCards(player, param));
			if (result.error != 0) {
				return result;
			}
			long price = 0;
			foreach (long no in param.itemNos) {
				if (isParts) {
					price += RowInt(_partsRows, player._partsCards[no], "sellPrice", 0);
					player._partsCards.Remove(no);
				}
				else {
					price += GetSellPrice(player._kaizinCards[no]);
					player._kaizinCards.Remove(no);
				}
			}
			result.money = player.AddMoney(price);
			return result;
		}

		/// <summary>
		/// Breaks the cards down, on the same terms as a sale: each gives the normal items that its row names.
		/// </summary>
		public Entity.SellItemsResult BreakDown(string path, string body)
		{
			Player player = _state.FindPlayer(path);
			Entity.SellItemsParam param = ServerState.Parse<Entity.SellItemsParam>(body);
			Entity.SellItemsResult result = new Entity.SellItemsResult();
			result.error = (int)CheckCards(player, param);
			if (result.error != 0) {
				return result;
			}
			SortedDictionary<int, int> items = new SortedDictionary<int, int>();
			foreach (long no in param.itemNos) {
				Entity.KaizinCard card = player._kaizinCards[no];
				int itemId = RowInt(_cardRows, card.itemId, "breakDownItemId", 0);
				int count = RowInt(_cardRows, card.itemId, "breakDownItemCount", 0);
				if (itemId > 0 && count > 0) {
					items[itemId] = (items.ContainsKey(itemId) ? items[itemId] : 0) + count;
				}
				player._kaizinCards.Remove(no);
			}
			result.normalItemStacks = new List<Entity.ItemStackChanged>();
			foreach (KeyValuePair<int, int> item in items) {
				result.normalItemStacks.Add(player.AddNormalItem(item.Key, item.Value));
			}
			return result;
		}

		/// <summary>
		/// Locks the card, or unlocks it when it is locked.
		/// </summary>
		public Entity.LockItemResult Lock(string path, string body)
		{
			Player player = _state.FindPlayer(path);
			Entity.LockItemParam param = ServerState.Parse<Entity.LockItemParam>(body);
			Entity.LockItemResult result = new Entity.LockItemResult();
			if (param.itemCategory != KaizinCardCategory || !player._kaizinCards.ContainsKey(param.itemNo)) {
				result.error = (int)Entity.ItemErrorType.NOT_OWNED;
				return result;
			}
			if (!player._lockedKaizinCardNos.Remove(param.itemNo)) {
				player._lockedKaizinCardNos.Add(param.itemNo);
			}
			result.isLocked = player._lockedKaizinCardNos.Contains(param.itemNo);
			return result;
		}

		Entity.ItemErrorType CheckCards(Player player, Entity.SellItemsParam param)
		{
			return CheckItems(param, no => param.itemCategory == KaizinCardCategory && player._kaizinCards.ContainsKey(no),
				player._equippedKaizinCardNos.Contains, player._lockedKaizinCardNos.Contains);
		}

		// The items of a sale or a break-down, all of them or none
		static Entity.ItemErrorType CheckItems(Entity.SellItemsParam param, Func<long, bool> isOwned, Func<long, bool> isEquipped, Func<long, bool> isLocked)
		{
			if (param.itemNos == null || param.itemNos.Count == 0) {
				return Entity.ItemErrorType.NO_ITEM;
			}
			if (param.itemNos.Count > MaxItemsAtOnce) {
				return Entity.ItemErrorType.TOO_MANY;
			}
			if (new HashSet<long>(param.itemNos).Count != param.itemNos.Count) {
				return Entity.ItemErrorType.NOT_OWNED;
			}
			foreach (long no in param.itemNos) {
				if (!isOwned(no)) {
					return Entity.ItemErrorType.NOT_OWNED;
				}
				if (isEquipped(no)) {
					return Entity.ItemErrorType.EQUIPPED;
				}
				if (isLocked(no)) {
					return Entity.ItemErrorType.LOCKED;
				}
			}
			return Entity.ItemErrorType.NONE;
		}

		// The price at the card's level: one level each calPerLv of cal, up to maxLv plus one an extension (the client's
		// KaizinCardDbMgr.GetSellPriceIncludeLv)
		public long GetSellPrice(Entity.KaizinCard card)
		{
			return GetSellPrice(card.itemId, card.extLv, card.cal);
		}

		public long GetSellPrice(int cardId, int extLv, long cal)
		{
			long lv = 1 + cal / Math.Max(1, RowInt(_cardRows, cardId, "calPerLv", 1));
			lv = Math.Min(lv, RowInt(_cardRows, cardId, "maxLv", 1) + extLv);
			return RowInt(_cardRows, cardId, "sellPrice", 0) + RowInt(_cardRows, cardId, "sellPricePerLv", 0) * (lv - 1);
		}

		static int RowInt(Dictionary<int, JToken> rows, int cardId, string field, int defaultValue)
		{
			JToken row;
			if (!rows.TryGetValue(cardId, out row) || row[field] == null) {
				return defaultValue;
			}
			return (int)row[field];
		}

		// The rows of a table as the client has it (Resources/Data/NAME) by id
		static Dictionary<int, JToken> ReadRows(string name)
		{
			return ServerState.ReadTable(name).ToDictionary(row => (int)row["id"]);
		}
	}
}
