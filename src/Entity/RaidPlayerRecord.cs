using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// A player who fought in a raid room: who, the damage dealt, the attacks and the reward goals reached (one a card).
	/// </summary>
	public class RaidPlayerRecord
	{
		public long playerId;
		public string playerName;
		public int leaderId;
		public int costumeId;
		public int agitId;
		public long lv;
		public string countryCode;
		public int dmg;
		public int battleCnt;
		public List<int> rewardGoals;
	}
}
