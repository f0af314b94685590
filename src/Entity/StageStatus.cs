using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// A stage of an area as the server keeps the player's progress: its missions played.
	/// </summary>
	public class StageStatus
	{
		public int id;
		public List<MissionStatus> missions = new List<MissionStatus>();
	}
}
