using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The reply to joining a raid room: the player's changes, the error (0 none, 1 the room is closed, 2 it is full),
	/// the room and the helpers.
	/// </summary>
	public class EnterRaidRoomResult
	{
		public UnifiedChanged uc;
		public int error;
		public long raidRoomId;
		public List<BattlePlayer> helpers;
	}
}
