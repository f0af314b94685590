namespace Entity
{
	/// <summary>
	/// A mission as the server keeps the player's progress: how many times it was cleared, and the modes cleared (-1 none).
	/// </summary>
	public class MissionStatus
	{
		public int id;
		public int repeat;
		public int clearedLv = -1;
	}
}
