using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// A raid room as the room list shows it. openState 0 none, 1 opened, 2 closed; closeReason 0 time expired,
	/// 1 boss dead, 2 other; joined 1 when the player joined; times are server timestamps, duration milliseconds.
	/// </summary>
	public class RaidRoomBrief2
	{
		public long roomId;
		public int raidId;
		public int railBattleId;
		public string raidName;
		public string finderName;
		public int openState;
		public int closeReason;
		public int joined;
		public bool sentInvite;
		public bool hasRewards;
		public long ctime;
		public long etime;
		public long duration;
		public int maxGuts;
		public int currGuts;
		public int turnCnt;
		public long dmg;
		public long coinCnt;
		public List<int> kaizinCardCnts;
		public List<int> partsCardCnts;
	}
}
