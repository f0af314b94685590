using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// A player found as a strike target: profile, friend counts and the ids of the leader cards.
	/// </summary>
	public class SimpleBattlePlayer
	{
		public long playerId;
		public string name;
		public int kaizinType;
		public int lv;
		public int friendCnt;
		public int maxFriendCnt;
		public int costumeId;
		public int agitId;
		public List<int> leaderCards;
		public string countryCode;
	}
}
