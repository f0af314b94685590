using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The player as the home screen shows it: the leader (character, costume, agit), the exp, energy, money and EC, the
	/// attendance calendar and the unread counts (agit status); the live events running (their types), the kaizin type
	/// that a period buff favours now (KaizinType, 0 none) and the daily quest event running (-1 none); the server's time.
	/// </summary>
	public class PlayerStatus
	{
		public int leaderId;
		public string name;
		public int exp;
		public int costumeId;
		public int agitId;
		public string countryCode;
		public int curEnergy;
		public int maxEnergy;
		public int curBattleEnergy;
		public int money;
		public int ec;
		public AttendCalendar attendCalendar;
		public AgitStatus agitStatus;
		public List<int> liveEvents;
		public int kaizinTypeBuff;
		public int dailyQuestEvent;
		public int invitedFriendCount;   // the players who started with this player's invite code
		public TimeSyncValues timeSyncValues;
	}
}
