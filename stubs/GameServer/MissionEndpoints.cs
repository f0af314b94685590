// The game server stand-in (not the real server): the missions. /players/{0}/missionRoom/begin, /missionRoom/end (and
// /endDev), /missionRoom/cancel, /giveReward (energy), /msgs/sendBefriendMsg, /findStrangers, /areas/{areaId} and
// /items/useItem (the energy potion). Each answers from the request and the players it keeps (ServerState), and the
// missions' table that the client ships (Resources/Data/MissionDb.json).
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	public class MissionEndpoints
	{
		// sendBefriendMsg's errors
		public const int NoSuchPlayer = 1;
		public const int Oneself = 2;
		public const int AlreadyAsked = 3;

		// The item that fills the energy
		const int EnergyPotion = 1;

		// The most energy of a level: 30 at level 1, 2 more a level (as the client's LevelDb)
		public static int GetMaxEnergy(Player player)
		{
			return 28 + 2 * player._lv;
		}

		public static int GetEnergy(Player player)
		{
			return GetMaxEnergy(player) - player._energySpent;
		}

		// The exp from which a player has each level (LevelDb.json)
		static readonly Dictionary<int, int> s_levelExp = ServerState.ReadTable("LevelDb.json").ToDictionary(row => (int)row["lv"], row => (int)row["exp"]);

		// The highest level of the table; its levels run from 1
		public static int MaxLevel
		{
			get { return s_levelExp.Keys.Max(); }
		}

		public static int GetLevelExp(int lv)
		{
			int exp;
			return s_levelExp.TryGetValue(lv, out exp) ? exp : 0;
		}

		// The mission's row as the server reads it from the table
		internal class MissionRow
		{
			public int id;
			public int reqEnergy;
			public int repeatCount;
			public List<int> clearItem = new List<int>();
			public List<int> battleMissionEnemyEventIdList = new List<int>();
		}

		readonly ServerState _state;
		readonly HomeEndpoints _homeEndpoints;
		internal readonly Dictionary<int, MissionRow> _missions;

		public MissionEndpoints(ServerState state, HomeEndpoints homeEndpoints)
		{
			_state = state;
			_homeEndpoints = homeEndpoints;
			_missions = ServerState.ReadTable("MissionDb.json").ToObject<List<MissionRow>>().ToDictionary(row => row.id);
		}

		/// <summary>
		/// The players that the command line gives less energy (--energy N): the energy that they have left.
		/// </summary>
		public void SetEnergy(int energy)
		{
			foreach (Player player in _state._players.Values) {
				player._energySpent = Math.Max(0, GetMaxEnergy(player) - energy);
			}
		}

		/// <summary>
		/// Begins the mission: its energy is spent, it is the player's running mission at the level asked, and the room
		/// holds as many strangers as asked (other players with a name). A mission that is not in the table, or more energy
		/// than the player has, is refused.
		/// </summary>
		public Entity.BeginMissionResult Begin(string path, string body)
		{
			Entity.CreateMissionParam param = ServerState.Parse<Entity.CreateMissionParam>(body);
			Player player = _state.FindPlayer(path);
			MissionRow mission;
			if (!_missions.TryGetValue(param.missionId, out mission)) {
				throw new KeyNotFoundException("no mission " + param.missionId);
			}
			Entity.BeginMissionResult result = new Entity.BeginMissionResult();
			result.uc = new Entity.UnifiedChanged();
			result.uc.energy = Enter(player, mission, param.lv);
			result.room = new Entity.MissionRoom();
			result.room.strangers = new List<Entity.FriendInfo>(FindStrangers(player, param.reqStrangers));
			result.room.raidCnt = RaidEndpoints.CountOpenRooms(_state);
			return result;
		}

		// The player's running mission is now this one, at the level: its energy is spent (refused when short)
		internal Entity.IntChanged Enter(Player player, MissionRow mission, int lv)
		{
			if (GetEnergy(player) < mission.reqEnergy) {
				throw new InvalidOperationException("not enough energy for mission " + mission.id);
			}
			player._energySpent += mission.reqEnergy;
			player._missionId = mission.id;
			player._missionLv = lv;
			return new Entity.IntChanged { now = GetEnergy(player), delta = -mission.reqEnergy };
		}

		/// <summary>
		/// Ends the running mission, cleared: the player gets what the client worked out (money with the clear money,
		/// exp, kaizin and parts cards, DNA pieces, clear items) and the mission's clear counts in its area; a battle
		/// mission's repeat clear makes its cards. No running mission, no end.
		/// </summary>
		public Entity.UnifiedChanged End(string path, string body)
		{
			Entity.EndMissionParam param = ServerState.Parse<Entity.EndMissionParam>(body);
			Player player = _state.FindPlayer(path);
			if (player._missionId < 0) {
				throw new InvalidOperationException("no mission running");
			}
			Entity.UnifiedChanged uc = new Entity.UnifiedChanged();

			uc.money = player.AddMoney(param.money + param.clearMoney);
			player._exp += param.exp;
			uc.exp = new Entity.IntChanged { now = player._exp, delta = param.exp };
			// The exp may reach the next levels: their energy is there at once
			int maxEnergy = GetMaxEnergy(player);
			int lvExp;
			while (s_levelExp.TryGetValue(player._lv + 1, out lvExp) && lvExp <= player._exp) {
				player._lv++;
			}
			if (GetMaxEnergy(player) > maxEnergy) {
				uc.energy = new Entity.IntChanged { now = GetEnergy(player), delta = GetMaxEnergy(player) - maxEnergy };
			}

			foreach (int cardId in param.kaizinCards ?? new List<int>()) {
				_state.AddKaizinCard(player, new Entity.KaizinCard { itemId = cardId });
			}
			foreach (int cardId in param.partsCards ?? new List<int>()) {
				_state.AddPartsCard(player, cardId);
			}
			foreach (Entity.DnaPieceQuantity piece in param.dnaPieces ?? new List<Entity.DnaPieceQuantity>()) {
				_homeEndpoints.AddDnaPiece(player, piece.compItemId, piece.pieceNo, 1);
			}
			uc.dnaPieces = param.dnaPieces;
			uc.normalItemStacks = new List<Entity.ItemStackChanged>();
			foreach (int itemId in param.clearItems ?? new List<int>()) {
				uc.normalItemStacks.Add(player.AddNormalItem(itemId, 1));
			}

			Entity.AreaStatus clearedArea = CountClear(player, player._missionId, player._missionLv);
			// A battle mission cleared again, past its repeat count: its clear items are the cards that it makes
			MissionRow mission = _missions[player._missionId];
			Entity.MissionStatus status = clearedArea.stages.SelectMany(s => s.missions).First(m => m.id == player._missionId);
			if (mission.battleMissionEnemyEventIdList.Count > 0 && status.repeat > mission.repeatCount) {
				uc.createdItems = new Entity.CreatedItems { kaizinCards = new List<Entity.KaizinCard>(), partsCards = new List<Entity.PartsCard>() };
				foreach (int cardId in mission.clearItem) {
					Entity.KaizinCard card = new Entity.KaizinCard { itemId = cardId };
					_state.AddKaizinCard(player, card);
					uc.createdItems.kaizinCards.Add(card);
				}
			}
			if (param.heroes != null) {
				clearedArea.heroes = new List<int>(param.heroes);
			}
			uc.areas = new List<Entity.AreaStatus> { clearedArea };
			player._missionId = -1;
			return uc;
		}

		/// <summary>
		/// Leaves the running mission without a clear: nothing is given.
		/// </summary>
		public Entity.UnifiedChanged Cancel(string path)
		{
			Player player = _state.FindPlayer(path);
			player._missionId = -1;
			return new Entity.UnifiedChanged();
		}

		// /players/{id}/areas/{areaId}: the player's progress in the area (none played: an empty one)
		public Entity.AreaStatus Area(string path)
		{
			Player player = _state.FindPlayer(path);
			int areaId = int.Parse(path.Substring(path.LastIndexOf('/') + 1));
			Entity.AreaStatus area;
			return player._areas.TryGetValue(areaId, out area) ? area : NewArea(areaId);
		}

		// /players/{id}/items/useItem: the energy potion (item 1) fills the energy; an item that the player lacks, or any
		// other, changes nothing
		public Entity.UnifiedChanged UseItem(string path, string body)
		{
			Entity.UseItemParam param = ServerState.Parse<Entity.UseItemParam>(body);
			Player player = _state.FindPlayer(path);
			int count;
			player._normalItems.TryGetValue(param.itemId, out count);
			Entity.UnifiedChanged uc = new Entity.UnifiedChanged();
			if (param.itemId != EnergyPotion || param.cnt <= 0 || count < param.cnt) {
				return uc;
			}
			uc.normalItemStacks = new List<Entity.ItemStackChanged> { player.AddNormalItem(param.itemId, -param.cnt) };
			uc.energy = new Entity.IntChanged { delta = player._energySpent, now = GetMaxEnergy(player) };
			player._energySpent = 0;
			return uc;
		}

		/// <summary>
		/// Spends energy (a revival in the running mission). The client may only spend: energy that it asks to gain, or
		/// more than the player has, is refused.
		/// </summary>
		public Entity.UnifiedChanged GiveReward(string path, string body)
		{
			Entity.GiveRewardParam param = ServerState.Parse<Entity.GiveRewardParam>(body);
			Player player = _state.FindPlayer(path);
			if (param.energy > 0) {
				throw new InvalidOperationException("energy is not given by the client");
			}
			if (GetEnergy(player) < -param.energy) {
				throw new InvalidOperationException("not enough energy");
			}
			player._energySpent -= param.energy;
			Entity.UnifiedChanged uc = new Entity.UnifiedChanged();
			uc.energy = new Entity.IntChanged { now = GetEnergy(player), delta = param.energy };
			return uc;
		}

		/// <summary>
		/// Asks the recipient to be a friend: 0, or NoSuchPlayer, Oneself, AlreadyAsked.
		/// </summary>
		public Entity.SendBefriendMsgResult SendBefriendMsg(string path, string body)
		{
			Entity.SendBefriendMsgParam param = ServerState.Parse<Entity.SendBefriendMsgParam>(body);
			Player player = _state.FindPlayer(path);
			Entity.SendBefriendMsgResult result = new Entity.SendBefriendMsgResult();
			Player recipient;
			if (!_state._players.TryGetValue(param.recipientId, out recipient)) {
				result.error = NoSuchPlayer;
			}
			else if (recipient == player) {
				result.error = Oneself;
			}
			else if (!recipient._befriendRequests.Add(player._playerId)) {
				result.error = AlreadyAsked;
			}
			return result;
		}

		/// <summary>
		/// Other players with a name, as many as asked, those not asked to be friends yet first.
		/// </summary>
		public Entity.FriendInfo[] FindStrangers(string path, string body)
		{
			Entity.QuantityParam param = ServerState.Parse<Entity.QuantityParam>(body);
			return FindStrangers(_state.FindPlayer(path), param.count).ToArray();
		}

		List<Entity.FriendInfo> FindStrangers(Player player, int count)
		{
			List<Player> others = new List<Player>();
			foreach (Player other in _state._players.Values) {
				if (other != player && !string.IsNullOrEmpty(other._name)) {
					others.Add(other);
				}
			}
			others.Sort((a, b) => a._befriendRequests.Contains(player._playerId).CompareTo(b._befriendRequests.Contains(player._playerId)));
			List<Entity.FriendInfo> strangers = new List<Entity.FriendInfo>();
			for (int i = 0; i < others.Count && i < count; i++) {
				strangers.Add(new Entity.FriendInfo { playerId = others[i]._playerId, name = others[i]._name, lv = others[i]._lv });
			}
			return strangers;
		}

		// An area not played yet: each of its stages' heroes hidden (HeroClearState 0)
		Entity.AreaStatus NewArea(int areaId)
		{
			Entity.AreaStatus area = new Entity.AreaStatus { id = areaId };
			int stageCount = _missions.Keys.Where(id => id / 1000000 == areaId).Select(id => id / 1000).Distinct().Count();
			area.heroes.AddRange(Enumerable.Repeat(0, stageCount));
			return area;
		}

		// The mission's clear in its area (area, stage and mission by its id: 1101001 is stage 1101 of area 1); the area, whole
		Entity.AreaStatus CountClear(Player player, int missionId, int missionLv)
		{
			int areaId = missionId / 1000000;
			int stageId = missionId / 1000;
			Entity.AreaStatus area;
			if (!player._areas.TryGetValue(areaId, out area)) {
				area = NewArea(areaId);
				player._areas[areaId] = area;
			}
			Entity.StageStatus stage = area.stages.Find(s => s.id == stageId);
			if (stage == null) {
				stage = new Entity.StageStatus { id = stageId };
				area.stages.Add(stage);
			}
			Entity.MissionStatus mission = stage.missions.Find(m => m.id == missionId);
			if (mission == null) {
				mission = new Entity.MissionStatus { id = missionId };
				stage.missions.Add(mission);
			}
			mission.repeat++;
			mission.clearedLv = Math.Max(mission.clearedLv, missionLv);
			return area;
		}
	}
}
