namespace Entity
{
	/// <summary>
	/// The strike targets asked for: players who hold the DNA piece (the set's item id and the piece's number), how many
	/// at most, and whether the tutorial's opponent is meant.
	/// </summary>
	public class FindDnaPlayersParam
	{
		public int compItemId;
		public int pieceNo;
		public int count;
		public bool tutorial;
	}
}
