namespace Entity
{
	/// <summary>
	/// Joining a raid room (/players/{0}/raidRooms/{1}/enter3): how many helpers to bring.
	/// </summary>
	public class EnterRaidRoomParam
	{
		public int helperCnt;
	}
}
