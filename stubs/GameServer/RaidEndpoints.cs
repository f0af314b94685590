// The game server stand-in (not the real server): the raids. A raid boss met in a mission (/players/{0}/railBattle/begin
// and end) that is left alive opens a raid room, which the players see in their raid list (/players/{0}/raidRooms/list),
// join (/players/{0}/raidRooms/{1}/enter3), look at (/raidRooms/{0}/get) and fight until it dies
// (/players/{0}/raidRooms/{1}/checkout). The rooms are kept in ServerState; Server calls these under its lock.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	public class RaidRoom
	{
		public long _roomId;
		public string _finderName;
		public float _lv;
		public int _maxGuts;
		public int _curGuts;
		public int _maxRaiders = RaidEndpoints.MaxRaiders;
		public DateTime _ctime;
		// -1 while open, else why it closed (0 time expired, 1 boss dead)
		public int _closeReason = -1;
		public int _turnCnt;
		public long _coinCnt;
		// The raiders, in the order they joined, and those in a battle of the room now
		public List<Entity.RaidPlayerRecord> _records = new List<Entity.RaidPlayerRecord>();
		public HashSet<long> _inBattle = new HashSet<long>();
	}

	public class RaidEndpoints
	{
		// The one raid of the stand-in: its boss (EnemyDb), level, guts and attack; the raiders a room takes; how long it stays open
		public const int RaidId = 1;
		public const int RailBattleId = 1;
		public const string RaidName = "Raid";
		public const int EnemyId = 90000002;
		public const float EnemyLv = 10;
		public const int MaxGuts = 3000;
		public const long Atk = 40;
		public const int MaxRaiders = 4;
		public static readonly TimeSpan Duration = TimeSpan.FromHours(2);

		readonly ServerState _state;
		readonly BattleEndpoints _battleEndpoints;

		public RaidEndpoints(ServerState state, BattleEndpoints battleEndpoints)
		{
			_state = state;
			_battleEndpoints = battleEndpoints;
		}

		// --raid-room HP: a room found by the first player, its boss with HP guts left
		public void SetUp(ServerOptions options)
		{
			foreach (int hp in options._raidRoomHps) {
				Player finder = _state._players.Values.OrderBy(p => p._playerId).First();
				OpenRoom(finder, Math.Min(hp, MaxGuts));
			}
		}

		// A room of the raid boss with hp guts left, the finder its first raider (the damage dealt)
		public RaidRoom OpenRoom(Player finder, int hp)
		{
			RaidRoom room = new RaidRoom();
			room._roomId = ++_state._lastRaidRoomId;
			room._finderName = finder._name;
			room._lv = EnemyLv;
			room._maxGuts = MaxGuts;
			room._curGuts = hp;
			room._ctime = DateTime.UtcNow;
			_state._raidRooms[room._roomId] = room;
			AddRecord(room, finder).dmg = MaxGuts - hp;
			return room;
		}

		Entity.RaidPlayerRecord AddRecord(RaidRoom room, Player player)
		{
			Entity.RaidPlayerRecord record = room._records.FirstOrDefault(r => r.playerId == player._playerId);
			if (record == null) {
				record = new Entity.RaidPlayerRecord { playerId = player._playerId, playerName = player._name, leaderId = player._leaderId,
					costumeId = player._costumeId, agitId = player._agitId, lv = player._lv, countryCode = player._countryCode,
					rewardGoals = new List<int> { 0, 0, 0 } };
				room._records.Add(record);
			}
			return record;
		}

		static bool IsOpen(RaidRoom room)
		{
			if (room._closeReason < 0 && DateTime.UtcNow >= room._ctime + Duration) {
				room._closeReason = 0;
			}
			return room._closeReason < 0;
		}

		/// <summary>
		/// The rooms, the newest first: the open ones, and the closed ones that the player fought in.
		/// </summary>
		public List<Entity.RaidRoomBrief2> List(string path)
		{
			Player player = _state.FindPlayer(path);
			List<Entity.RaidRoomBrief2> rooms = new List<Entity.RaidRoomBrief2>();
			foreach (RaidRoom room in _state._raidRooms.Values.OrderByDescending(r => r._roomId)) {
				Entity.RaidPlayerRecord record = room._records.FirstOrDefault(r => r.playerId == player._playerId);
				bool isOpen = IsOpen(room);
				if (!isOpen && record == null) {
					continue;
				}
				rooms.Add(new Entity.RaidRoomBrief2 { roomId = room._roomId, raidId = RaidId, railBattleId = RailBattleId, raidName = RaidName,
					finderName = room._finderName, openState = isOpen ? 1 : 2, closeReason = Math.Max(room._closeReason, 0), joined = (record != null) ? 1 : 0,
					ctime = ServerState.ToServerTime(room._ctime), etime = ServerState.ToServerTime(room._ctime + Duration), duration = (long)Duration.TotalMilliseconds,
					maxGuts = room._maxGuts, currGuts = room._curGuts, turnCnt = room._turnCnt, dmg = (record != null) ? record.dmg : 0, coinCnt = room._coinCnt,
					kaizinCardCnts = new List<int>(), partsCardCnts = new List<int>() });
			}
			return rooms;
		}

		/// <summary>
		/// Joins the room for a battle: refused (error 1) once it is closed, (error 2) when it has its most raiders and the
		/// player is not one; a battle takes one battle energy (refused when none is left).
		/// </summary>
		public Entity.EnterRaidRoomResult Enter(string path, string body)
		{
			Entity.EnterRaidRoomParam param = ServerState.Parse<Entity.EnterRaidRoomParam>(body);
			Player player = _state.FindPlayer(path);
			RaidRoom room = ServerState.Find(_state._raidRooms, path, 4);
			Entity.EnterRaidRoomResult result = new Entity.EnterRaidRoomResult { raidRoomId = room._roomId, uc = new Entity.UnifiedChanged() };
			if (!IsOpen(room)) {
				result.error = 1;
				return result;
			}
			if (room._records.Count >= room._maxRaiders && !room._records.Any(r => r.playerId == player._playerId)) {
				result.error = 2;
				return result;
			}
			result.uc.battleEnergy = player.SpendBattleEnergy();
			AddRecord(room, player);
			room._inBattle.Add(player._playerId);
			result.helpers = _battleEndpoints.FindHelpers(player, param.helperCnt);
			return result;
		}

		/// <summary>
		/// The room and its boss, with its raiders.
		/// </summary>
		public Entity.RaidRoomStatus Get(string path)
		{
			RaidRoom room = ServerState.Find(_state._raidRooms, path, 2);
			return new Entity.RaidRoomStatus { raidName = RaidName, enemyId = EnemyId, lv = room._lv, currGuts = room._curGuts, maxGuts = room._maxGuts,
				atk = Atk, ctime = ServerState.ToServerTime(room._ctime), etime = ServerState.ToServerTime(room._ctime + Duration), duration = (long)Duration.TotalMilliseconds,
				coinCnt = room._coinCnt, turnCnt = room._turnCnt, kaizinCardCnts = new List<int>(), partsCardCnts = new List<int>(),
				players = new List<Entity.RaidPlayerRecord>(room._records) };
		}

		/// <summary>
		/// The end of the player's battle in the room: the damage that it reports (no more than the guts left) falls on the
		/// boss, and is the money that the battle gives; the boss dead closes the room. A player in no battle of the room is
		/// refused (no rewards).
		/// </summary>
		public Entity.RaidCheckoutResult Checkout(string path, string body)
		{
			Entity.RaidCheckoutParam param = ServerState.Parse<Entity.RaidCheckoutParam>(body);
			Player player = _state.FindPlayer(path);
			RaidRoom room = ServerState.Find(_state._raidRooms, path, 4);
			Entity.RaidCheckoutResult result = new Entity.RaidCheckoutResult();
			if (!room._inBattle.Remove(player._playerId)) {
				result.raidCnt = CountOpenRooms(_state);
				return result;
			}
			int dmg = Math.Min(param.dmg, room._curGuts);
			room._curGuts -= dmg;
			room._turnCnt += param.turnCnt;
			room._coinCnt += Math.Max(param.coinCnt, 0);
			Entity.RaidPlayerRecord record = AddRecord(room, player);
			record.dmg += dmg;
			record.battleCnt++;
			if (room._curGuts == 0 && room._closeReason < 0) {
				room._closeReason = 1;
			}
			result.rewards = new Entity.UnifiedChanged { money = player.AddMoney(Math.Max(dmg, 0)), itemCollectionPnt = _battleEndpoints.AddCollectionPnt(player) };
			result.raidCnt = CountOpenRooms(_state);
			return result;
		}

		/// <summary>
		/// A raid boss met in a mission: the player's battle against it, at full guts.
		/// </summary>
		public Entity.BeginRailBattleResult BeginRail(string path, string body)
		{
			Entity.BeginRailBattleParam param = ServerState.Parse<Entity.BeginRailBattleParam>(body);
			Player player = _state.FindPlayer(path);
			player._inRailBattle = true;
			return new Entity.BeginRailBattleResult { uc = new Entity.UnifiedChanged(), enemyId = EnemyId, lv = EnemyLv, hp = MaxGuts, maxHp = MaxGuts,
				atk = Atk, railBattleId = RailBattleId, helpers = _battleEndpoints.FindHelpers(player, param.helperCnt) };
		}

		/// <summary>
		/// The end of that battle: the damage is the money it gives; a boss left alive opens a raid room for the others
		/// (pushSent). A player in no such battle is refused (no changes).
		/// </summary>
		public Entity.EndRailBattleResult EndRail(string path, string body)
		{
			Entity.EndRailBattleParam param = ServerState.Parse<Entity.EndRailBattleParam>(body);
			Player player = _state.FindPlayer(path);
			Entity.EndRailBattleResult result = new Entity.EndRailBattleResult();
			if (!player._inRailBattle) {
				result.raidCnt = CountOpenRooms(_state);
				return result;
			}
			player._inRailBattle = false;
			int dmg = Math.Min(Math.Max(param.dmg, 0), MaxGuts);
			int hp = Math.Min(Math.Max(param.hp, 0), MaxGuts - dmg);
			if (hp > 0) {
				OpenRoom(player, hp)._turnCnt = param.turns;
				result.pushSent = true;
			}
			result.uc = new Entity.UnifiedChanged { money = player.AddMoney(dmg), itemCollectionPnt = _battleEndpoints.AddCollectionPnt(player) };
			result.raidCnt = CountOpenRooms(_state);
			return result;
		}

		// The raids open, that the home and a mission's room count
		public static int CountOpenRooms(ServerState state)
		{
			return state._raidRooms.Values.Count(IsOpen);
		}
	}
}
