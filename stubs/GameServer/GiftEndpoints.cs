// The game server stand-in (not the real server): the gift box, /players/{0}/gifts/list and /players/{0}/gifts/accept.
// Each answers from the request and the player it keeps (ServerState); Server calls it under its lock and sends the
// result back as JSON. A gift's rewards go to the player when it is accepted, all of them or none: a card with no room
// for it, or conspiracy points over their limit, leave the gift in the box and answer the error.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace GameServer
{
	public class GiftEndpoints
	{
		// The reward types (the client's RewardTypeDb): money, a normal item (a card by its id's category), a costume, EC
		// and conspiracy points
		public const int RewardTypeMoney = HomeEndpoints.RewardTypeMoney;
		public const int RewardTypeNormalItem = 2;
		public const int RewardTypeCostume = 3;
		public const int RewardTypeEc = ShopEndpoints.RewardTypeEc;
		public const int RewardTypeConspiracy = 20;
		// An item id's category is its id divided by this (the client's ClientCommonFunc.GetItemCategoryType)
		public const int ItemCategoryDigit = 10000000;
		// The gift types (the client's GiftType)
		public const int GiftTypeGeneral = 0;

		readonly ServerState _state;
		long _lastGiftId;

		public GiftEndpoints(ServerState state)
		{
			_state = state;
		}

		/// <summary>
		/// The gifts of the players made from the command line (--gift TYPE:ID:COUNT[:GIFTTYPE], one gift each; the gift
		/// type, the client's GiftType, says why it was given: 7 a collection event's reward).
		/// </summary>
		public void SetUp(ServerOptions options)
		{
			foreach (Player player in _state._players.Values) {
				foreach (string spec in options._giftSpecs) {
					string[] parts = spec.Split(':');
					if (parts.Length != 3 && parts.Length != 4) {
						throw new FormatException("--gift " + spec + ": TYPE:ID:COUNT[:GIFTTYPE]");
					}
					int type = int.Parse(parts[0]);
					if (type != RewardTypeMoney && type != RewardTypeNormalItem && type != RewardTypeCostume && type != RewardTypeEc && type != RewardTypeConspiracy) {
						throw new FormatException("--gift " + spec + ": the stand-in keeps money (1), items and cards (2), costumes (3), EC (19) and conspiracy points (20)");
					}
					Entity.GiftBox gift = AddGift(player, type, int.Parse(parts[1]), int.Parse(parts[2]));
					gift.type = (parts.Length == 4) ? int.Parse(parts[3]) : GiftTypeGeneral;
				}
			}
		}

		public Entity.GiftBox AddGift(Player player, int type, int id, int cnt)
		{
			Entity.GiftBox gift = new Entity.GiftBox();
			gift.id = ++_lastGiftId;
			gift.time = ServerState.ToServerTime(DateTime.UtcNow);
			gift.type = GiftTypeGeneral;
			gift.rewards = new List<Entity.RewardQuantity> { new Entity.RewardQuantity { type = type, id = id, cnt = cnt } };
			player._home._gifts.Add(gift);
			return gift;
		}

		public Entity.GiftListResult List(string path)
		{
			Player player = _state.FindPlayer(path);
			Entity.GiftListResult result = new Entity.GiftListResult();
			result.gifts = new List<Entity.GiftBox>(player._home._gifts);
			return result;
		}

		public Entity.AcceptGiftResult Accept(string path, string body)
		{
			Player player = _state.FindPlayer(path);
			Entity.AcceptGiftParam param = ServerState.Parse<Entity.AcceptGiftParam>(body);
			Entity.AcceptGiftResult result = new Entity.AcceptGiftResult();
			result.removedGifts = new List<long>();
			result.errors = new List<int>();

			Entity.GiftBox gift = player._home._gifts.FirstOrDefault(g => g.id == param.giftId);
			Entity.GiftErrorType error = (gift == null) ? Entity.GiftErrorType.NoSuchGift : CheckRoom(player, gift);
			if (error != Entity.GiftErrorType.None) {
				result.errors.Add((int)error);
				return result;
			}

			result.uc = Give(player, gift.rewards);
			player._home._gifts.Remove(gift);
			result.removedGifts.Add(gift.id);
			return result;
		}

		// Whether the player has room for all the gift's rewards
		Entity.GiftErrorType CheckRoom(Player player, Entity.GiftBox gift)
		{
			int kaizinCards = 0;
			int partsCards = 0;
			int conspiracyPoint = 0;
			foreach (Entity.RewardQuantity reward in gift.rewards ?? new List<Entity.RewardQuantity>()) {
				if (reward.type == RewardTypeNormalItem && reward.id / ItemCategoryDigit == InventoryEndpoints.KaizinCardCategory) {
					kaizinCards += reward.cnt;
				}
				else if (reward.type == RewardTypeNormalItem && reward.id / ItemCategoryDigit == InventoryEndpoints.PartsCardCategory) {
					partsCards += reward.cnt;
				}
				else if (reward.type == RewardTypeConspiracy) {
					conspiracyPoint += reward.cnt;
				}
				else if (reward.type != RewardTypeMoney && reward.type != RewardTypeEc && reward.type != RewardTypeNormalItem && reward.type != RewardTypeCostume) {
					throw new InvalidOperationException("the stand-in keeps no reward of type " + reward.type);
				}
			}
			if (player._kaizinCards.Count + kaizinCards > InventoryEndpoints.MaxKaizinCardCount) {
				return Entity.GiftErrorType.KaizinCardInventoryFull;
			}
			if (player._partsCards.Count + partsCards > InventoryEndpoints.MaxPartsCardCount) {
				return Entity.GiftErrorType.PartsCardInventoryFull;
			}
			if (player._conspiracyPoint + conspiracyPoint > GachaEndpoints.MaxConspiracyPoint) {
				return Entity.GiftErrorType.ConspiracyPointFull;
			}
			return Entity.GiftErrorType.None;
		}

		// The rewards go to the player (a battle mission's too)
		public Entity.UnifiedChanged Give(Player player, List<Entity.RewardQuantity> rewards)
		{
			Entity.UnifiedChanged uc = new Entity.UnifiedChanged();
			uc.createdItems = new Entity.CreatedItems { kaizinCards = new List<Entity.KaizinCard>(), partsCards = new List<Entity.PartsCard>() };
			uc.normalItemStacks = new List<Entity.ItemStackChanged>();
			foreach (Entity.RewardQuantity reward in rewards ?? new List<Entity.RewardQuantity>()) {
				if (reward.type == RewardTypeMoney) {
					long delta = reward.cnt + (uc.money != null ? uc.money.delta : 0);
					uc.money = player.AddMoney(reward.cnt);
					uc.money.delta = delta;
				}
				else if (reward.type == RewardTypeEc) {
					player._ec += reward.cnt;
				}
				else if (reward.type == RewardTypeConspiracy) {
					player._conspiracyPoint += reward.cnt;
				}
				else if (reward.type == RewardTypeCostume) {
					player._costumeIds.Add(reward.id);
				}
				else if (reward.id / ItemCategoryDigit == InventoryEndpoints.KaizinCardCategory) {
					for (int i = 0; i < reward.cnt; i++) {
						Entity.KaizinCard card = new Entity.KaizinCard { itemId = reward.id };
						_state.AddKaizinCard(player, card);
						uc.createdItems.kaizinCards.Add(card);
					}
				}
				else if (reward.id / ItemCategoryDigit == InventoryEndpoints.PartsCardCategory) {
					for (int i = 0; i < reward.cnt; i++) {
						_state.AddPartsCard(player, reward.id);
						uc.createdItems.partsCards.Add(new Entity.PartsCard { itemId = reward.id });
					}
				}
				else {
					uc.normalItemStacks.Add(player.AddNormalItem(reward.id, reward.cnt));
				}
			}
			return uc;
		}
	}
}
