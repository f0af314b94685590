// The game server stand-in (not the real server): what it keeps in memory, and the switches a person would
// set on a real server (maintenance, a forced update, the developers' devices).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GameServer
{
	public class Account
	{
		public long _accountId;
		public string _uuid;
		public int _devGroup;
		// How it signs in (0 guest, 1 Ralratia Live, 2 dev, 3 Facebook, 4 live account) and the id of that kind; a guest's is its device id.
		public int _idType;
		public string _loginId;
		// A live account's password, as the client sends it at login: MD5, hex.
		public string _passwordHash;
		// The server (nation) that holds it.
		public int _nation;
		// The player it plays; an account made to link plays the player of another.
		public long _playerId;
		// When it last logged in (ServerState._loginCount), 0 never: the device's last account is the latest.
		public long _lastLogin;
	}

	public class Player
	{
		public long _playerId;
		public long _accountId;
		public string _name;
		public int _lv = 1;
		public string _countryCode = "";
		// The mission left running, -1 none.
		public int _missionId = -1;
		// What the home screen counts of the player (HomeEndpoints).
		public PlayerHome _home = new PlayerHome();
		// The leader: its character, costume and agit (HomeEndpoints).
		public int _leaderId = 1;
		public int _costumeId = 1;
		public int _agitId = 1;
		// The battles against the game's enemies (BattleEndpoints): whether one runs.
		public bool _inMiscBattle;
		// The battle energy that a raid's or a strike's battle takes, one a battle; whether a raid boss met in a mission is fought (RaidEndpoints)
		public int _battleEnergy = 5;
		// The strike and ranking battles (PvpEndpoints)
		public PlayerPvp _pvp = new PlayerPvp();
		public bool _inRailBattle;
		// The missions (MissionEndpoints): the level the running one is played in, the exp, the energy spent of the
		// level's most, the areas' progress by area id, and the players who asked to be friends.
		public int _missionLv;
		public int _exp;
		public int _energySpent;
		public Dictionary<int, Entity.AreaStatus> _areas = new Dictionary<int, Entity.AreaStatus>();
		public HashSet<long> _befriendRequests = new HashSet<long>();
		// The gacha's goods (GachaEndpoints): conspiracy points, tickets by gacha id, and the kaizin cards by card number.
		public int _conspiracyPoint;
		public Dictionary<int, int> _gachaTickets = new Dictionary<int, int>();
		public SortedDictionary<long, Entity.KaizinCard> _kaizinCards = new SortedDictionary<long, Entity.KaizinCard>();
		// The inventory (InventoryEndpoints): the card numbers that a deck holds and that are locked, and the normal items by id.
		public HashSet<long> _equippedKaizinCardNos = new HashSet<long>();
		public HashSet<long> _lockedKaizinCardNos = new HashSet<long>();
		public Dictionary<int, int> _normalItems = new Dictionary<int, int>();
		// The parts cards (card number: card id), and the kaizin card that wears each one worn (parts number: card number).
		public SortedDictionary<long, int> _partsCards = new SortedDictionary<long, int>();
		public Dictionary<long, long> _partsCardWearers = new Dictionary<long, long>();
		// The shop's goods (ShopEndpoints): EC (bought currency) and money.
		public int _ec;
		public int _money;
		// The players who started with this player's invite code
		public int _invitedFriendCount;
		// The costumes that gifts gave (GiftEndpoints), by costume id
		public List<int> _costumeIds = new List<int>();
		// What the player did today, for the daily quests (DailyQuestEndpoints)
		public PlayerDailyQuests _dailyQuests = new PlayerDailyQuests();

		public Entity.LongChanged AddMoney(long delta)
		{
			_money += (int)delta;
			return new Entity.LongChanged { now = _money, delta = delta };
		}

		// One battle energy, for a raid's or a strike's battle; refused when none is left
		public Entity.IntChanged SpendBattleEnergy()
		{
			if (_battleEnergy < 1) {
				throw new InvalidOperationException("no battle energy left");
			}
			_battleEnergy--;
			return new Entity.IntChanged { now = _battleEnergy, delta = -1 };
		}

		public Entity.ItemStackChanged AddNormalItem(int itemId, int cnt)
		{
			int count;
			_normalItems.TryGetValue(itemId, out count);
			_normalItems[itemId] = count + cnt;
			return new Entity.ItemStackChanged { itemId = itemId, delta = cnt };
		}
	}

	public class ServerState
	{
		public readonly object _lock = new object();

		public string _apiVersion;
		public bool _isForceUpdate;
		public int _minRev;
		public bool _isServerDown;
		public DateTime _serverDownBeginTime;
		public DateTime _serverDownEndTime;
		public HashSet<string> _devUuids = new HashSet<string>();

		public Dictionary<long, Account> _accounts = new Dictionary<long, Account>();
		public Dictionary<long, Player> _players = new Dictionary<long, Player>();
		// The devices that asked for a version check, with their last request.
		public Dictionary<string, Entity.CheckVersionParam> _devices = new Dictionary<string, Entity.CheckVersionParam>();
		// The servers (nations) that take no new accounts.
		public HashSet<int> _closedNations = new HashSet<int>();
		public long _lastAccountId;
		// Player id 1 is the tutorial's opponent (the client names it from its captions): the accounts' players come after it
		public long _lastPlayerId = 1;
		public long _loginCount;
		// The live event whose box gacha is open, 0 none; the last card number given.
		public int _gachaEventNo;
		public long _lastCardNo;
		// The raid rooms by id (RaidEndpoints)
		public Dictionary<long, RaidRoom> _raidRooms = new Dictionary<long, RaidRoom>();
		public long _lastRaidRoomId;

		public ServerState(ServerOptions options)
		{
			_apiVersion = options._apiVersion;
			_isForceUpdate = options._forceUpdate;
			_minRev = options._minRev;
			foreach (string uuid in options._devUuids) {
				_devUuids.Add(uuid);
			}
			foreach (int nation in options._closedNations) {
				_closedNations.Add(nation);
			}
			if (options._maintenance) {
				SetServerDown(DateTime.UtcNow, options._maintenanceMinutes);
			}
		}

		public void SetServerDown(DateTime beginTime, int minutes)
		{
			_isServerDown = true;
			_serverDownBeginTime = beginTime;
			_serverDownEndTime = beginTime.AddMinutes(minutes);
		}

		// 1 for a device that a switch names as a developer's, else the devGroup of its account.
		public int GetDevGroup(string uuid)
		{
			if (string.IsNullOrEmpty(uuid)) {
				return 0;
			}
			if (_devUuids.Contains(uuid)) {
				return 1;
			}
			foreach (Account account in _accounts.Values) {
				if (account._uuid == uuid && account._devGroup > 0) {
					return account._devGroup;
				}
			}
			return 0;
		}

		public bool IsForceUpdate(int clientRev)
		{
			return _isForceUpdate || clientRev < _minRev;
		}

		// The account of that kind and id on that server, or null.
		public Account FindAccount(int nation, int idType, string loginId)
		{
			foreach (Account account in _accounts.Values) {
				if (account._nation == nation && account._idType == idType && account._loginId == loginId) {
					return account;
				}
			}
			return null;
		}

		// Of the accounts that match, the one that logged in last, or null
		public Account FindLastAccount(Func<Account, bool> match)
		{
			return _accounts.Values.Where(match).OrderByDescending(account => account._lastLogin).FirstOrDefault();
		}

		// A new account, on the device that makes it; playerId 0 gives it a new player of its own.
		public Account AddAccount(int nation, int idType, string loginId, string passwordHash, string uuid, long playerId)
		{
			Account account = new Account();
			account._accountId = ++_lastAccountId;
			account._nation = nation;
			account._idType = idType;
			account._loginId = loginId;
			account._passwordHash = passwordHash;
			account._uuid = uuid;
			if (playerId == 0) {
				Player player = new Player();
				player._playerId = ++_lastPlayerId;
				player._accountId = account._accountId;
				_players[player._playerId] = player;
				playerId = player._playerId;
			}
			account._playerId = playerId;
			_accounts[account._accountId] = account;
			return account;
		}

		// The player of /players/{id}/...
		public Player FindPlayer(string path)
		{
			return Find(_players, path, 2);
		}

		// What the table holds under the id that is the path's part at index
		public static T Find<T>(Dictionary<long, T> table, string path, int index)
		{
			string[] parts = path.Split('/');
			long id;
			T value;
			if (parts.Length <= index || !long.TryParse(parts[index], out id) || !table.TryGetValue(id, out value)) {
				throw new KeyNotFoundException("no " + typeof(T).Name + " at " + path);
			}
			return value;
		}

		// A card given to the player, under a new card number
		public long AddKaizinCard(Player player, Entity.KaizinCard card)
		{
			long no = ++_lastCardNo;
			player._kaizinCards[no] = card;
			return no;
		}

		public void AddPartsCard(Player player, int cardId)
		{
			player._partsCards[++_lastCardNo] = cardId;
		}

		// Server times are milliseconds since 1970 (UTC): the timestamps that CommonFunc.ConvertServerTimeStampToDateTime takes (TimeMgr.cs:13).
		public static long ToServerTime(DateTime time)
		{
			return (long)(time - DateTime.UnixEpoch).TotalMilliseconds;
		}

		// A table of the client's Resources/Data, found above the program; an empty array where there is none
		public static JToken ReadTable(string name)
		{
			for (DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory); dir != null; dir = dir.Parent) {
				string file = Path.Combine(dir.FullName, "Resources", "Data", name);
				if (File.Exists(file)) {
					return JToken.Parse(File.ReadAllText(file));
				}
			}
			return new JArray();
		}

		// A request's JSON body; an empty body reads as {}
		public static T Parse<T>(string body) where T : class
		{
			T param = JsonConvert.DeserializeObject<T>(string.IsNullOrEmpty(body) ? "{}" : body);
			if (param == null) {
				throw new JsonSerializationException("no " + typeof(T).Name + " in the body");
			}
			return param;
		}
	}
}
