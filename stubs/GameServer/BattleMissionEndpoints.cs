// The game server stand-in (not the real server): the battle missions. /players/{0}/missionRoom/begin of a battle mission
// (an entry, or its paid continue) and /players/{0}/missionRoom/reward (the reward spin's reward, and its paid spin once
// more); /missionRoom/end and /cancel end it as any mission (MissionEndpoints). Each answers from the request, the players
// it keeps (ServerState) and the client's tables (MissionDb, DungeonRewardDb, ClientLogicConstData).
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	public class BattleMissionEndpoints
	{
		// The rewards of a battle mission, by RewardIndex
		class RewardRow
		{
			public int id;
			public List<Entity.RewardQuantity> rewards = new List<Entity.RewardQuantity>();
		}

		class ConstData
		{
			public int BattleMissionMaxEnterCount;
			public int BattleMissionContinueEc;
			public int BattleMissionRewardAgainEc;
		}

		readonly ServerState _state;
		readonly MissionEndpoints _missionEndpoints;
		readonly GiftEndpoints _giftEndpoints;
		readonly Dictionary<int, RewardRow> _rewards;
		readonly ConstData _const;
		readonly Random _random = new Random();
		// By player: the reward that the running battle mission's reward gives, its index, and the entries made by day
		public readonly Dictionary<long, int> _rewardIdx = new Dictionary<long, int>();
		readonly Dictionary<long, KeyValuePair<DateTime, int>> _enters = new Dictionary<long, KeyValuePair<DateTime, int>>();

		public BattleMissionEndpoints(ServerState state, MissionEndpoints missionEndpoints, GiftEndpoints giftEndpoints)
		{
			_state = state;
			_missionEndpoints = missionEndpoints;
			_giftEndpoints = giftEndpoints;
			_rewards = ServerState.ReadTable("DungeonRewardDb.json").ToObject<List<RewardRow>>().ToDictionary(row => row.id);
			_const = ServerState.ReadTable("ClientLogicConstData.json").ToObject<ConstData>();
		}

		/// <summary>
		/// Begins a battle mission; null for another mission (MissionEndpoints begins it). An entry spends the mission's
		/// energy and one of the day's entries (refused past the most), and draws the reward. A continue of the running
		/// one spends EC instead (refused when short).
		/// </summary>
		public Entity.BeginMissionResult Begin(string path, string body)
		{
			Entity.CreateMissionParam param = ServerState.Parse<Entity.CreateMissionParam>(body);
			MissionEndpoints.MissionRow mission;
			if (!_missionEndpoints._missions.TryGetValue(param.missionId, out mission) || mission.battleMissionEnemyEventIdList.Count == 0) {
				return null;
			}
			Player player = _state.FindPlayer(path);
			Entity.BeginMissionResult result = new Entity.BeginMissionResult();
			result.uc = new Entity.UnifiedChanged();
			result.room = new Entity.MissionRoom { raidCnt = RaidEndpoints.CountOpenRooms(_state) };
			if (param.isContinue) {
				if (player._missionId != param.missionId) {
					throw new InvalidOperationException("battle mission " + param.missionId + " is not running");
				}
				result.uc.ec = SpendEc(player, _const.BattleMissionContinueEc);
				return result;
			}

			DateTime today = DateTime.UtcNow.Date;
			KeyValuePair<DateTime, int> enters;
			int count = (_enters.TryGetValue(player._playerId, out enters) && enters.Key == today) ? enters.Value : 0;
			if (count >= _const.BattleMissionMaxEnterCount) {
				throw new InvalidOperationException("battle missions entered today: " + count);
			}
			result.uc.energy = _missionEndpoints.Enter(player, mission, 0);
			_enters[player._playerId] = new KeyValuePair<DateTime, int>(today, count + 1);
			result.dungeonMissionRewardIdx = DrawReward(player, out result.dungeonMissionRewards);
			return result;
		}

		/// <summary>
		/// Gives the running battle mission's reward; once more (isOnceMore) spends EC (refused when short) and draws the
		/// next reward, which a later call gives. Nothing is given twice.
		/// </summary>
		public Entity.DungeonMissionRewardResult Reward(string path, string body)
		{
			Entity.DungeonMissionRewardParam param = ServerState.Parse<Entity.DungeonMissionRewardParam>(body);
			Player player = _state.FindPlayer(path);
			if (player._missionId != param.missionId) {
				throw new InvalidOperationException("battle mission " + param.missionId + " is not running");
			}
			Entity.DungeonMissionRewardResult result = new Entity.DungeonMissionRewardResult();
			Entity.IntChanged ec = param.isOnceMore ? SpendEc(player, _const.BattleMissionRewardAgainEc) : null;
			int idx;
			result.uc = _rewardIdx.Remove(player._playerId, out idx)
				? _giftEndpoints.Give(player, new List<Entity.RewardQuantity> { _rewards[param.missionId].rewards[idx] }) : new Entity.UnifiedChanged();
			result.uc.ec = ec;
			if (param.isOnceMore) {
				result.dungeonMissionRewardIdx = DrawReward(player, out result.dungeonMissionRewards);
			}
			return result;
		}

		Entity.IntChanged SpendEc(Player player, int ec)
		{
			if (player._ec < ec) {
				throw new InvalidOperationException("not enough EC: " + player._ec + " of " + ec);
			}
			player._ec -= ec;
			return new Entity.IntChanged { now = player._ec, delta = -ec };
		}

		int DrawReward(Player player, out List<Entity.RewardQuantity> rewards)
		{
			RewardRow row = _rewards[player._missionId];
			int idx = _random.Next(row.rewards.Count);
			_rewardIdx[player._playerId] = idx;
			rewards = new List<Entity.RewardQuantity> { row.rewards[idx] };
			return idx;
		}
	}
}
