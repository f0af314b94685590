// The game server stand-in (not the real server): the PvP battles against other players' decks. The DNA strike,
// /battlePlayers/{0}, /players/{0}/strikeBattle/begin2 and end2; the ranking battle, /players/{0}/rankingBattle/begin
// and end; and the ranking event, /players/{0}/liveEvent/rankingBattle/getEventStatus, getWorldRankingBoard and
// getGroupRankingBoard. Each answers from the request and the players it keeps (ServerState); Server calls it under
// its lock and sends the result back as JSON.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	/// <summary>
	/// A player's PvP: the strike or ranking battle running (its opponent, 0 none; the DNA piece played for), the rank
	/// points and the straight wins of the ranking battles.
	/// </summary>
	public class PlayerPvp
	{
		public long _strikeOppyId;
		public int _strikeCardId;
		public int _strikePieceNo;
		public long _rankingOppyId;
		public int _rankPnt;
		public int _straightWins;
	}

	public class PvpEndpoints
	{
		// The exp that a battle's energy gives (the client's ClientLogicConstData ExpPerBE), the rank points of a won
		// ranking battle and of each straight win before it, the points between two ranking steps and the money of
		// step N (N times StepMoney), the rows of a world board page
		public const int ExpPerBattleEnergy = 10;
		public const int RankPntPerWin = 10;
		public const int RankPntPerStraightWin = 2;
		public const int RankPntPerStep = 30;
		public const int StepMoney = 500;
		public const int BoardPageSize = 10;
		// How the client reports a battle ended (winType): 1 won, 2 lost, 3 left
		const int WinTypeWin = 1;

		readonly ServerState _state;
		readonly HomeEndpoints _homeEndpoints;
		readonly BattleEndpoints _battleEndpoints;
		readonly GiftEndpoints _giftEndpoints;

		public PvpEndpoints(ServerState state, HomeEndpoints homeEndpoints, BattleEndpoints battleEndpoints, GiftEndpoints giftEndpoints)
		{
			_state = state;
			_homeEndpoints = homeEndpoints;
			_battleEndpoints = battleEndpoints;
			_giftEndpoints = giftEndpoints;
		}

		/// <summary>
		/// A player as an opponent sees it: the leader, and the deck's cards with the parts cards that they wear.
		/// </summary>
		public Entity.BattlePlayer GetBattlePlayer(string path)
		{
			return ToBattlePlayer(_state.FindPlayer(path));
		}

		Entity.BattlePlayer ToBattlePlayer(Player player)
		{
			Entity.SimpleBattlePlayer simple = _homeEndpoints.ToSimpleBattlePlayer(player);
			Entity.BattlePlayer battlePlayer = new Entity.BattlePlayer();
			battlePlayer.playerId = player._playerId;
			battlePlayer.name = player._name;
			battlePlayer.kaizinType = simple.kaizinType;
			battlePlayer.lv = player._lv;
			battlePlayer.agitId = player._agitId;
			battlePlayer.costumeId = player._costumeId;
			battlePlayer.countryCode = player._countryCode;
			battlePlayer.kaizinCards = player._kaizinCards.Where(c => player._equippedKaizinCardNos.Contains(c.Key)).Select(c => c.Value).ToList();
			battlePlayer.partsCards = player._partsCards.Where(p => player._partsCardWearers.ContainsKey(p.Key) && player._equippedKaizinCardNos.Contains(player._partsCardWearers[p.Key]))
				.Select(p => new Entity.PartsCard { itemId = p.Value }).ToList();
			return battlePlayer;
		}

		/// <summary>
		/// Begins a strike for a DNA piece that the opponent holds: one battle energy is spent. A player without
		/// battle energy, or an opponent who does not hold the piece, is refused.
		/// </summary>
		public Entity.BeginStrikeBattleResult BeginStrikeBattle(string path, string body)
		{
			Entity.BeginStrikeBattleParam param = ServerState.Parse<Entity.BeginStrikeBattleParam>(body);
			Player player = _state.FindPlayer(path);
			Player oppy;
			if (!_state._players.TryGetValue(param.oppyPlayerId, out oppy) || !HomeEndpoints.HoldsDnaPiece(oppy, param.cardId, param.pieceNo)) {
				throw new InvalidOperationException("player " + param.oppyPlayerId + " holds no piece " + param.pieceNo + " of " + param.cardId);
			}
			Entity.BeginStrikeBattleResult result = new Entity.BeginStrikeBattleResult();
			result.uc = new Entity.UnifiedChanged { battleEnergy = player.SpendBattleEnergy() };
			result.helpers = _battleEndpoints.FindHelpers(player, param.helperCnt);
			player._pvp._strikeOppyId = oppy._playerId;
			player._pvp._strikeCardId = param.cardId;
			player._pvp._strikePieceNo = param.pieceNo;
			return result;
		}

		/// <summary>
		/// Ends the player's strike. A won strike moves the piece from the opponent to the player, with the coins
		/// found; a set that the piece completes gives its item, in the gift box, for one of each piece. Every end gives
		/// the exp of the battle energy spent. An end of no running strike is refused.
		/// </summary>
		public Entity.EndStrikeBattleResult EndStrikeBattle(string path, string body)
		{
			Entity.EndStrikeBattleParam param = ServerState.Parse<Entity.EndStrikeBattleParam>(body);
			Player player = _state.FindPlayer(path);
			PlayerPvp pvp = player._pvp;
			if (pvp._strikeOppyId == 0 || pvp._strikeOppyId != param.oppyPlayerId || pvp._strikeCardId != param.cardId || pvp._strikePieceNo != param.pieceNo) {
				throw new InvalidOperationException("no such strike running");
			}
			pvp._strikeOppyId = 0;
			Entity.EndStrikeBattleResult result = new Entity.EndStrikeBattleResult();
			result.uc = EndBattle(player, param.winType, param.coinCnt);
			if (param.winType == WinTypeWin) {
				Entity.DnaSet oppySet = _state._players[param.oppyPlayerId]._home._dnaSets[param.cardId];
				oppySet.pieces[param.pieceNo] = Math.Max(oppySet.pieces[param.pieceNo] - 1, 0);
				_homeEndpoints.AddDnaPiece(player, param.cardId, param.pieceNo, 1);
				result.uc.dnaPieces = new List<Entity.DnaPieceQuantity> { new Entity.DnaPieceQuantity { compItemId = param.cardId } };
				Entity.DnaSet dnaSet = player._home._dnaSets[param.cardId];
				if (dnaSet.pieces.All(count => count > 0)) {
					for (int i = 0; i < dnaSet.pieces.Count; i++) {
						dnaSet.pieces[i]--;
					}
					Entity.GiftBox gift = _giftEndpoints.AddGift(player, GiftEndpoints.RewardTypeNormalItem, param.cardId, 1);
					result.uc.createdGifts = new List<Entity.GiftBox> { gift };
				}
			}
			return result;
		}

		/// <summary>
		/// Begins a ranking battle against the player (with a deck) whose rank points are nearest the player's, one
		/// battle energy spent; where there is none, no opponent and nothing spent. A player without battle energy is
		/// refused.
		/// </summary>
		public Entity.BeginRankingBattleResult BeginRankingBattle(string path, string body)
		{
			Entity.BeginRankingBattleParam param = ServerState.Parse<Entity.BeginRankingBattleParam>(body);
			Player player = _state.FindPlayer(path);
			Entity.BeginRankingBattleResult result = new Entity.BeginRankingBattleResult();
			Player oppy = _state._players.Values.Where(p => p != player && !string.IsNullOrEmpty(p._name) && p._equippedKaizinCardNos.Count > 0)
				.OrderBy(p => Math.Abs(p._pvp._rankPnt - player._pvp._rankPnt)).ThenBy(p => p._playerId).FirstOrDefault();
			if (oppy == null) {
				result.uc = new Entity.UnifiedChanged();
				return result;
			}
			result.uc = new Entity.UnifiedChanged { battleEnergy = player.SpendBattleEnergy() };
			result.oppy = ToBattlePlayer(oppy);
			result.helpers = _battleEndpoints.FindHelpers(player, param.helperCnt);
			player._pvp._rankingOppyId = oppy._playerId;
			return result;
		}

		/// <summary>
		/// Ends the player's ranking battle. A win gives the rank points and the straight-win bonus, with the coins
		/// found; a loss ends the straight wins. Each ranking step that the points pass gives its money; the reply
		/// tells the next step. An end of no running ranking battle is refused.
		/// </summary>
		public Entity.EndRankingBattleResult EndRankingBattle(string path, string body)
		{
			Entity.EndRankingBattleParam param = ServerState.Parse<Entity.EndRankingBattleParam>(body);
			Player player = _state.FindPlayer(path);
			PlayerPvp pvp = player._pvp;
			if (pvp._rankingOppyId == 0 || pvp._rankingOppyId != param.oppyPlayerId) {
				throw new InvalidOperationException("no such ranking battle running");
			}
			pvp._rankingOppyId = 0;
			Entity.EndRankingBattleResult result = new Entity.EndRankingBattleResult();
			result.uc = EndBattle(player, param.winType, param.coinCnt);
			int delta = 0;
			if (param.winType == WinTypeWin) {
				delta = RankPntPerWin + RankPntPerStraightWin * pvp._straightWins;
				pvp._straightWins++;
			}
			else {
				pvp._straightWins = 0;
			}
			int oldStep = pvp._rankPnt / RankPntPerStep;
			pvp._rankPnt += delta;
			int step = pvp._rankPnt / RankPntPerStep;
			if (step > oldStep) {
				long moneyBefore = player._money - (result.uc.money != null ? result.uc.money.delta : 0);
				result.stepReward = new List<Entity.RewardQuantity>();
				for (int i = oldStep + 1; i <= step; i++) {
					result.stepReward.Add(StepReward(i));
					player._money += StepReward(i).cnt;
				}
				result.uc.money = new Entity.LongChanged { now = player._money, delta = player._money - moneyBefore };
			}
			result.uc.rankPnt = new Entity.IntChanged { now = pvp._rankPnt, delta = delta };
			result.straightWins = pvp._straightWins;
			result.rankPnt = pvp._rankPnt;
			result.nextStepRankPnt = (step + 1) * RankPntPerStep;
			result.nextStepRewards = new List<Entity.RewardQuantity> { StepReward(step + 1) };
			return result;
		}

		// The ranking event's status: the server's time
		public Entity.LiveEventStatus GetEventStatus(string path)
		{
			_state.FindPlayer(path);
			Entity.LiveEventStatus status = new Entity.LiveEventStatus();
			status.timeSyncValues = new Entity.TimeSyncValues { serverTime = ServerState.ToServerTime(DateTime.UtcNow) };
			return status;
		}

		/// <summary>
		/// A page of the world board, the named players by rank points (then by id): around the player (NearPlayer,
		/// UpperRanking), from a rank down (LowerList) or up to a rank (UpperList); ranks count from 0.
		/// </summary>
		public Entity.RankingBoardItem[] GetWorldRankingBoard(string path, string body)
		{
			Entity.GetRankingBoardParam param = ServerState.Parse<Entity.GetRankingBoardParam>(body);
			Player player = _state.FindPlayer(path);
			List<Player> board = Board(p => true);
			int first;
			switch ((Entity.RankingBoardQueryType)param.queryType) {
			case Entity.RankingBoardQueryType.LowerList:
				first = param.queryParam;
				break;
			case Entity.RankingBoardQueryType.UpperList:
				first = param.queryParam - BoardPageSize + 1;
				break;
			default:
				first = board.IndexOf(player) - BoardPageSize / 2;
				break;
			}
			first = Math.Max(first, 0);
			return Items(board).Skip(first).Take(BoardPageSize).ToArray();
		}

		// The group board: the whole group, the players whose leader is of the player's kaizin type (the client sorts it)
		public Entity.RankingBoardItem[] GetGroupRankingBoard(string path, string body)
		{
			ServerState.Parse<Entity.GetRankingBoardParam>(body);
			Player player = _state.FindPlayer(path);
			int kaizinType = _homeEndpoints.ToSimpleBattlePlayer(player).kaizinType;
			return Items(Board(p => _homeEndpoints.ToSimpleBattlePlayer(p).kaizinType == kaizinType)).ToArray();
		}

		List<Player> Board(Func<Player, bool> inGroup)
		{
			return _state._players.Values.Where(p => !string.IsNullOrEmpty(p._name) && inGroup(p))
				.OrderByDescending(p => p._pvp._rankPnt).ThenBy(p => p._playerId).ToList();
		}

		IEnumerable<Entity.RankingBoardItem> Items(List<Player> board)
		{
			return board.Select((p, i) => new Entity.RankingBoardItem {
				playerId = p._playerId, ranking = i, vranking = i, name = p._name, kaizinType = _homeEndpoints.ToSimpleBattlePlayer(p).kaizinType,
				costumeId = p._costumeId, agitId = p._agitId, lv = p._lv, score = p._pvp._rankPnt, countryCode = p._countryCode,
			});
		}

		Entity.RewardQuantity StepReward(int step)
		{
			return new Entity.RewardQuantity { type = HomeEndpoints.RewardTypeMoney, id = -1, cnt = StepMoney * step, reason = 0 };
		}

		// The exp of the battle's energy, a won battle's coins as money, and the collection event's points
		Entity.UnifiedChanged EndBattle(Player player, int winType, long coinCnt)
		{
			Entity.UnifiedChanged uc = new Entity.UnifiedChanged { itemCollectionPnt = _battleEndpoints.AddCollectionPnt(player) };
			player._exp += ExpPerBattleEnergy;
			uc.exp = new Entity.IntChanged { now = player._exp, delta = ExpPerBattleEnergy };
			if (winType == WinTypeWin && coinCnt > 0) {
				uc.money = player.AddMoney(coinCnt);
			}
			return uc;
		}
	}
}
