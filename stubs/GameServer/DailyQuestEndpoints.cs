// The game server stand-in (not the real server): the daily quests, /players/{0}/dailyQuests/status and
// /players/{0}/dailyQuests/accept. Each answers from the request and the player it keeps (ServerState); Server calls it
// under its lock and sends the result back as JSON, and counts what the player does through Count.
using System;
using System.Collections.Generic;
using System.Linq;

namespace GameServer
{
	/// <summary>
	/// What a player did on one day (UTC): the missions cleared, the battles fought, and the quests whose reward was taken.
	/// </summary>
	public class PlayerDailyQuests
	{
		public DateTime _day;
		public int _missionsCleared;
		public int _battlesFought;
		public HashSet<int> _acceptedQuestIds = new HashSet<int>();
	}

	public class DailyQuestEndpoints
	{
		// The quest table: its id, the goal of what it counts, the money it gives. The first is the top quest, done when all
		// the others are.
		class Quest
		{
			public int _id;
			public Func<PlayerDailyQuests, int> _count;
			public int _goal;
			public int _money;
		}

		static readonly Quest[] s_quests = {
			new Quest { _id = 1, _goal = 3, _money = 5000 },
			new Quest { _id = 2, _count = d => d._missionsCleared, _goal = 1, _money = 1000 },
			new Quest { _id = 3, _count = d => d._battlesFought, _goal = 1, _money = 1000 },
			new Quest { _id = 4, _count = d => d._missionsCleared, _goal = 3, _money = 3000 },
		};

		// The money's reward type (RewardTypeDb)
		const int Money = 1;

		readonly ServerState _state;

		public DailyQuestEndpoints(ServerState state)
		{
			_state = state;
		}

		/// <summary>
		/// Counts a cleared mission or a fought battle for the player of the path that ended one.
		/// </summary>
		public void Count(string path)
		{
			bool isMission = path.EndsWith("/missionRoom/end") || path.EndsWith("/missionRoom/endDev");
			bool isBattle = path.EndsWith("/miscBattle/end") || path.EndsWith("/strikeBattle/end2") || path.EndsWith("/rankingBattle/end")
				|| path.EndsWith("/railBattle/end");
			if (!isMission && !isBattle) {
				return;
			}
			PlayerDailyQuests today = Today(_state.FindPlayer(path));
			today._missionsCleared += isMission ? 1 : 0;
			today._battlesFought += isBattle ? 1 : 0;
		}

		public Entity.DailyQuestStatus[] Status(string path)
		{
			return GetStats(_state.FindPlayer(path)).ToArray();
		}

		/// <summary>
		/// Gives a done quest's money, once a day.
		/// </summary>
		public Entity.AcceptDailyQuestRewardResult Accept(string path, string body)
		{
			Entity.AcceptDailyQuestRewardParam param = ServerState.Parse<Entity.AcceptDailyQuestRewardParam>(body);
			Player player = _state.FindPlayer(path);
			Entity.DailyQuestStatus stat = GetStats(player).FirstOrDefault(s => s.questId == param.questId);
			if (stat == null || stat.accepted || stat.cnt < stat.goal) {
				throw new InvalidOperationException("quest " + param.questId + " has no reward to accept");
			}
			Today(player)._acceptedQuestIds.Add(stat.questId);

			Entity.AcceptDailyQuestRewardResult result = new Entity.AcceptDailyQuestRewardResult();
			result.uc = new Entity.UnifiedChanged { money = player.AddMoney(stat.reward.cnt) };
			result.dailyQuestStats = GetStats(player);
			return result;
		}

		// The home's badge: the done quests whose reward waits
		public static int CountRewards(Player player)
		{
			return GetStats(player).Count(s => s.cnt >= s.goal && !s.accepted);
		}

		static List<Entity.DailyQuestStatus> GetStats(Player player)
		{
			PlayerDailyQuests today = Today(player);
			List<Entity.DailyQuestStatus> stats = new List<Entity.DailyQuestStatus>();
			foreach (Quest quest in s_quests.Skip(1)) {
				stats.Add(GetStat(quest, Math.Min(quest._count(today), quest._goal), today));
			}
			stats.Insert(0, GetStat(s_quests[0], stats.Count(s => s.cnt >= s.goal), today));
			return stats;
		}

		static Entity.DailyQuestStatus GetStat(Quest quest, int cnt, PlayerDailyQuests today)
		{
			Entity.DailyQuestStatus stat = new Entity.DailyQuestStatus();
			stat.questId = quest._id;
			stat.cnt = cnt;
			stat.goal = quest._goal;
			stat.reward = new Entity.RewardQuantity { type = Money, cnt = quest._money };
			stat.accepted = today._acceptedQuestIds.Contains(quest._id);
			return stat;
		}

		static PlayerDailyQuests Today(Player player)
		{
			if (player._dailyQuests._day != DateTime.UtcNow.Date) {
				player._dailyQuests = new PlayerDailyQuests { _day = DateTime.UtcNow.Date };
			}
			return player._dailyQuests;
		}
	}
}
