using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// An area as the server keeps the player's progress: its stages played and the state of its heroes.
	/// </summary>
	public class AreaStatus
	{
		public int id;
		public List<StageStatus> stages = new List<StageStatus>();
		public List<int> heroes = new List<int>();
	}
}
