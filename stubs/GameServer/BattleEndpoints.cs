// The game server stand-in (not the real server): the battles against the game's enemies, /players/{0}/miscBattle/begin
// and /players/{0}/miscBattle/end. Each answers from the request and the players it keeps (ServerState); Server calls
// it under its lock and sends the result back as JSON.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace GameServer
{
	public class BattleEndpoints
	{
		// The most helpers that a battle brings, whatever the request asks
		public const int MaxHelpers = 2;
		// The live event type of the collection event, and the points that each battle fought while it runs gives
		public const int CollectionEventType = 1;
		public const int CollectionPntPerBattle = 10;

		readonly ServerState _state;
		readonly HomeEndpoints _homeEndpoints;
		// The collection event's points of each player, by player id
		readonly Dictionary<long, int> _collectionPnts = new Dictionary<long, int>();

		public BattleEndpoints(ServerState state, HomeEndpoints homeEndpoints)
		{
			_state = state;
			_homeEndpoints = homeEndpoints;
		}

		// A battle ended while the collection event runs: its points, added to the player's; null while none runs
		public Entity.IntChanged AddCollectionPnt(Player player)
		{
			if (!_homeEndpoints._liveEvents.Contains(CollectionEventType)) {
				return null;
			}
			int pnt;
			_collectionPnts.TryGetValue(player._playerId, out pnt);
			_collectionPnts[player._playerId] = pnt + CollectionPntPerBattle;
			return new Entity.IntChanged { now = pnt + CollectionPntPerBattle, delta = CollectionPntPerBattle };
		}

		/// <summary>
		/// Starts a battle: the helpers are up to helperCnt other players of the same nation with equipped cards, the
		/// first three of each, in player order. The player is in battle until the end.
		/// </summary>
		public Entity.BeginMiscBattleResult Begin(string path, string body)
		{
			Entity.BeginMiscBattleParam param = ServerState.Parse<Entity.BeginMiscBattleParam>(body);
			Player player = _state.FindPlayer(path);
			player._inMiscBattle = true;

			Entity.BeginMiscBattleResult result = new Entity.BeginMiscBattleResult();
			result.uc = new Entity.UnifiedChanged();
			result.helpers = FindHelpers(player, param.helperCnt);
			return result;
		}

		// The helpers of a battle (a raid's too): up to helperCnt other players of the same nation with equipped cards
		public List<Entity.BattlePlayer> FindHelpers(Player player, int helperCnt)
		{
			Account account = _state._accounts[player._accountId];
			List<Entity.BattlePlayer> helpers = new List<Entity.BattlePlayer>();
			helperCnt = System.Math.Min(System.Math.Max(helperCnt, 0), MaxHelpers);
			foreach (Player other in _state._players.Values.OrderBy(p => p._playerId)) {
				if (helpers.Count >= helperCnt) {
					break;
				}
				if (other == player || _state._accounts[other._accountId]._nation != account._nation) {
					continue;
				}
				List<Entity.KaizinCard> cards = other._kaizinCards.Where(c => other._equippedKaizinCardNos.Contains(c.Key)).Select(c => c.Value).Take(3).ToList();
				if (cards.Count == 0) {
					continue;
				}
				Entity.BattlePlayer helper = new Entity.BattlePlayer();
				helper.playerId = other._playerId;
				helper.name = other._name;
				helper.lv = other._lv;
				helper.countryCode = other._countryCode;
				// three slots, as the client reads a helper's cards: an empty one is null
				helper.kaizinCards = cards.Concat(Enumerable.Repeat<Entity.KaizinCard>(null, 3 - cards.Count)).ToList();
				helper.partsCards = new List<Entity.PartsCard>();
				helpers.Add(helper);
			}
			return helpers;
		}

		/// <summary>
		/// Ends the player's battle, with the collection event's points. A player who is in none is refused (no changes
		/// come back).
		/// </summary>
		public Entity.EndMiscBattleResult End(string path, string body)
		{
			ServerState.Parse<Entity.EndMiscBattleParam>(body);
			Player player = _state.FindPlayer(path);
			Entity.EndMiscBattleResult result = new Entity.EndMiscBattleResult();
			if (!player._inMiscBattle) {
				return result;
			}
			player._inMiscBattle = false;
			result.uc = new Entity.UnifiedChanged { itemCollectionPnt = AddCollectionPnt(player) };
			return result;
		}
	}
}
