using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// A DNA set that the player has pieces of: the set's item id, the count of each piece by its number, and when a piece
	/// was last gained (a server timestamp).
	/// </summary>
	public class DnaSet
	{
		public int compItemId;
		public List<int> pieces;
		public long utime;
	}
}
