using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The status of a raid room and its boss; times are server timestamps, duration milliseconds, the card counts by rarity.
	/// </summary>
	public class RaidRoomStatus
	{
		public string raidName;
		public int enemyId;
		public float lv;
		public int currGuts;
		public int maxGuts;
		public long atk;
		public long ctime;
		public long etime;
		public long duration;
		public long coinCnt;
		public int turnCnt;
		public int tripleCritCnt;
		public List<int> kaizinCardCnts;
		public List<int> partsCardCnts;
		// The players who fought in the room
		public List<RaidPlayerRecord> players;
	}
}
