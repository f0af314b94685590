using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// A mission's room: the raids open to the player, and the strangers met in it.
	/// </summary>
	public class MissionRoom
	{
		public int raidCnt;
		public List<FriendInfo> strangers;
	}
}
