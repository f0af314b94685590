// The game server stand-in (not the real server): the home screen, /players/{0}/getPlayerStatus, /players/{0}/getAgitStatus,
// /players/{0}/getWebNotice and /players/{0}/getLoginPopUp, and the DNA panel's /players/{0}/dnaSets/get and
// /players/{0}/findDnaPlayers. Each answers from the request and the player it keeps (ServerState, with its PlayerHome);
// Server calls it under its lock and sends the result back as JSON. Days are calendar days of the server's clock (UTC).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace GameServer
{
	/// <summary>
	/// What the home screen counts of a player: the gifts in the gift box (and the events' gifts), the event quests' and
	/// achievements' rewards to receive, the unread messages (their sent times), the DNA pieces by set, the month's
	/// attendance, and the days that the player last connected on and was shown the web notice.
	/// </summary>
	public class PlayerHome
	{
		public List<Entity.GiftBox> _gifts = new List<Entity.GiftBox>();
		public List<Entity.GiftBox> _eventGifts = new List<Entity.GiftBox>();
		public int _dailyQuestEventRewardCnt;
		public int _achievementRewardCnt;
		public List<long> _commentMsgs = new List<long>();
		public List<long> _beFriendMsgs = new List<long>();
		public List<long> _strikeLogMsgs = new List<long>();
		public SortedDictionary<int, Entity.DnaSet> _dnaSets = new SortedDictionary<int, Entity.DnaSet>();
		public int _attendCnt;
		public DateTime _lastAttendDay = DateTime.MinValue;
		public DateTime _lastConnectDay = DateTime.MinValue;
		public DateTime _lastWebNoticeDay = DateTime.MinValue;
	}

	public class HomeEndpoints
	{
		// The reward types of the attendance calendar (the client's RewardTypeDb): money each day, EC each seventh day
		public const int RewardTypeMoney = 1;
		public const int RewardTypeEc = ShopEndpoints.RewardTypeEc;
		public const int AttendMoney = 1000;
		public const int AttendEc = 10;
		// The pieces of a DNA set (pieceNo 0 to 5)
		public const int DnaPieceCount = 6;

		readonly ServerState _state;
		readonly ShopEndpoints _shopEndpoints;
		readonly GiftEndpoints _giftEndpoints;

		// The server's clock, UTC (tests set it)
		public Func<DateTime> _clock = () => DateTime.UtcNow;
		// The page of the event notice that is posted, null none; the live events running (their types); the kaizin type
		// that a period buff favours now (the client's KaizinType), 0 none
		public string _webNoticeUrl;
		public List<int> _liveEvents = new List<int>();
		public int _kaizinTypeBuff;

		// The kaizin type of each leader (Resources/Data/LeaderDb.json, as the client has it)
		readonly Dictionary<int, int> _leaderKaizinTypes = ServerState.ReadTable("LeaderDb.json").ToDictionary(row => (int)row["id"], row => (int)row["kaizinType"]);

		public HomeEndpoints(ServerState state, ShopEndpoints shopEndpoints, GiftEndpoints giftEndpoints)
		{
			_state = state;
			_shopEndpoints = shopEndpoints;
			_giftEndpoints = giftEndpoints;
		}

		/// <summary>
		/// What the command line sets: the notice (--web-notice URL), the live events (--live-event TYPE) and the kaizin
		/// type strengthened (--kaizin-type-buff TYPE); and for the players made from it, the gifts (--gifts N) and the DNA
		/// pieces (--dna COMPITEMID:PIECENO[:COUNT]) that they hold.
		/// </summary>
		public void SetUp(ServerOptions options)
		{
			_webNoticeUrl = options._webNoticeUrl;
			_liveEvents.AddRange(options._liveEvents);
			_kaizinTypeBuff = options._kaizinTypeBuff;
			foreach (Player player in _state._players.Values) {
				for (int i = 0; i < options._gifts; i++) {
					AddGift(player);
				}
				foreach (string spec in options._dnaPieces) {
					string[] parts = spec.Split(':');
					if (parts.Length < 2 || parts.Length > 3) {
						throw new FormatException("--dna " + spec + ": COMPITEMID:PIECENO[:COUNT]");
					}
					AddDnaPiece(player, int.Parse(parts[0]), int.Parse(parts[1]), parts.Length == 3 ? int.Parse(parts[2]) : 1);
				}
			}
		}

		// A gift of money in the player's gift box
		public void AddGift(Player player)
		{
			_giftEndpoints.AddGift(player, RewardTypeMoney, -1, AttendMoney);
		}

		// Pieces of a DNA set (by the item that it completes), gained now
		public void AddDnaPiece(Player player, int compItemId, int pieceNo, int count)
		{
			Entity.DnaSet dnaSet;
			if (!player._home._dnaSets.TryGetValue(compItemId, out dnaSet)) {
				dnaSet = new Entity.DnaSet();
				dnaSet.compItemId = compItemId;
				dnaSet.pieces = new List<int>(new int[DnaPieceCount]);
				player._home._dnaSets[compItemId] = dnaSet;
			}
			dnaSet.pieces[pieceNo] += count;
			dnaSet.utime = ServerState.ToServerTime(_clock());
		}

		/// <summary>
		/// The player as the home screen shows it. The first status of a calendar day counts the day's attendance: one
		/// more stamp, from 0 again in a new month. A player whose level (set from the command line) is past its exp
		/// starts with the exp of that level (the client's LevelDb).
		/// </summary>
		public Entity.PlayerStatus GetPlayerStatus(string path)
		{
			Player player = _state.FindPlayer(path);
			DateTime now = _clock();
			Attend(player, now);
			player._exp = Math.Max(player._exp, MissionEndpoints.GetLevelExp(player._lv));

			Entity.PlayerStatus result = new Entity.PlayerStatus();
			result.leaderId = player._leaderId;
			result.name = player._name;
			result.exp = player._exp;
			result.costumeId = player._costumeId;
			result.agitId = player._agitId;
			result.countryCode = player._countryCode;
			result.curEnergy = MissionEndpoints.GetEnergy(player);
			result.maxEnergy = MissionEndpoints.GetMaxEnergy(player);
			result.curBattleEnergy = player._battleEnergy;
			result.money = player._money;
			result.ec = player._ec;
			result.attendCalendar = GetAttendCalendar(player, now);
			result.agitStatus = GetAgitStatus(path);
			result.liveEvents = new List<int>(_liveEvents);
			result.kaizinTypeBuff = _kaizinTypeBuff;
			result.invitedFriendCount = player._invitedFriendCount;
			// The stand-in runs no daily quest event
			result.dailyQuestEvent = -1;
			result.timeSyncValues = new Entity.TimeSyncValues { serverTime = ServerState.ToServerTime(now) };
			return result;
		}

		/// <summary>
		/// The unread counts of the player's state: gifts, the events' gifts, the open raids, quest rewards, and the unread
		/// messages' sent times; with the special packs that the shop sells.
		/// </summary>
		public Entity.AgitStatus GetAgitStatus(string path)
		{
			Player player = _state.FindPlayer(path);
			PlayerHome home = player._home;
			Entity.AgitStatus result = new Entity.AgitStatus();
			result.giftsCount = home._gifts.Count;
			result.eventGiftsCount = home._eventGifts.Count;
			result.raidCnt = RaidEndpoints.CountOpenRooms(_state);
			result.dailyQuestRewardCnt = DailyQuestEndpoints.CountRewards(player);
			result.dailyQuestEventRewardCnt = home._dailyQuestEventRewardCnt;
			result.achievementRewardCnt = home._achievementRewardCnt;
			result.tickerNewses = new List<Entity.TickerNews>();
			result.ecTimeSaleProducts = new List<Entity.ECTimeSaleProduct>();
			result.ecPackageProducts = new List<Entity.ECPackageProduct>(_shopEndpoints.GetEcItemList(path).packageProducts);
			result.commentMsgs = new List<long>(home._commentMsgs);
			result.beFriendMsgs = new List<long>(home._beFriendMsgs);
			result.strikeLogMsgs = new List<long>(home._strikeLogMsgs);
			return result;
		}

		/// <summary>
		/// A posted notice is shown to a player once a day: the first time that the player's home asks that day.
		/// </summary>
		public Entity.WebNoticeResult GetWebNotice(string path)
		{
			Player player = _state.FindPlayer(path);
			DateTime today = _clock().Date;
			Entity.WebNoticeResult result = new Entity.WebNoticeResult();
			result.url = _webNoticeUrl;
			result.canView = _webNoticeUrl != null && player._home._lastWebNoticeDay < today;
			if (result.canView) {
				player._home._lastWebNoticeDay = today;
			}
			return result;
		}

		/// <summary>
		/// Whether this is the player's first connection of the day (the login notice asks once a run of the game).
		/// </summary>
		public Entity.LoginPopUpResult GetLoginPopUp(string path)
		{
			Player player = _state.FindPlayer(path);
			DateTime today = _clock().Date;
			Entity.LoginPopUpResult result = new Entity.LoginPopUpResult();
			result.dayConnect = player._home._lastConnectDay < today;
			player._home._lastConnectDay = today;
			return result;
		}

		// The player's DNA sets
		public Entity.DnaSet[] GetDnaSets(string path)
		{
			Player player = _state.FindPlayer(path);
			return new List<Entity.DnaSet>(player._home._dnaSets.Values).ToArray();
		}

		/// <summary>
		/// The strike targets: the other players (with a name) who hold the DNA piece, as many as asked at most; in the
		/// tutorial, its opponent, player 1.
		/// </summary>
		public Entity.SimpleBattlePlayer[] FindDnaPlayers(string path, string body)
		{
			Entity.FindDnaPlayersParam param = ServerState.Parse<Entity.FindDnaPlayersParam>(body);
			Player player = _state.FindPlayer(path);
			List<Entity.SimpleBattlePlayer> result = new List<Entity.SimpleBattlePlayer>();
			foreach (Player other in _state._players.Values) {
				if (result.Count >= param.count) {
					break;
				}
				if (other == player || string.IsNullOrEmpty(other._name)) {
					continue;
				}
				if (param.tutorial ? other._playerId == 1 : HoldsDnaPiece(other, param.compItemId, param.pieceNo)) {
					result.Add(ToSimpleBattlePlayer(other));
				}
			}
			return result.ToArray();
		}

		public static bool HoldsDnaPiece(Player player, int compItemId, int pieceNo)
		{
			Entity.DnaSet dnaSet;
			return player._home._dnaSets.TryGetValue(compItemId, out dnaSet) && pieceNo >= 0 && pieceNo < dnaSet.pieces.Count && dnaSet.pieces[pieceNo] > 0;
		}

		void Attend(Player player, DateTime now)
		{
			PlayerHome home = player._home;
			if (home._lastAttendDay >= now.Date) {
				return;
			}
			if (home._lastAttendDay.Year != now.Year || home._lastAttendDay.Month != now.Month) {
				home._attendCnt = 0;
			}
			home._attendCnt++;
			home._lastAttendDay = now.Date;
		}

		// The month's stamps, one a day: money, and EC on each seventh day
		Entity.AttendCalendar GetAttendCalendar(Player player, DateTime now)
		{
			Entity.AttendCalendar calendar = new Entity.AttendCalendar();
			calendar.rewards = new List<Entity.RewardQuantity>();
			for (int day = 1; day <= DateTime.DaysInMonth(now.Year, now.Month); day++) {
				if (day % 7 == 0) {
					calendar.rewards.Add(new Entity.RewardQuantity { type = RewardTypeEc, id = -1, cnt = AttendEc, reason = 0 });
				}
				else {
					calendar.rewards.Add(new Entity.RewardQuantity { type = RewardTypeMoney, id = -1, cnt = AttendMoney, reason = 0 });
				}
			}
			calendar.attendCnt = player._home._attendCnt;
			return calendar;
		}

		public Entity.SimpleBattlePlayer ToSimpleBattlePlayer(Player player)
		{
			Entity.SimpleBattlePlayer target = new Entity.SimpleBattlePlayer();
			target.playerId = player._playerId;
			target.name = player._name;
			target.kaizinType = GetLeaderKaizinType(player._leaderId);
			target.lv = player._lv;
			target.costumeId = player._costumeId;
			target.agitId = player._agitId;
			target.leaderCards = new List<int>();
			foreach (long no in player._equippedKaizinCardNos) {
				Entity.KaizinCard card;
				if (player._kaizinCards.TryGetValue(no, out card)) {
					target.leaderCards.Add(card.itemId);
				}
			}
			target.countryCode = player._countryCode;
			return target;
		}

		// 0 for a leader not in the table
		int GetLeaderKaizinType(int leaderId)
		{
			int kaizinType;
			return _leaderKaizinTypes.TryGetValue(leaderId, out kaizinType) ? kaizinType : 0;
		}
	}
}
