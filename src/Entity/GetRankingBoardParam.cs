namespace Entity
{
	/// <summary>
	/// The part of a ranking board asked for (RankingBoardQueryType, as an int) and its parameter: the player's id, or the
	/// ranking (from 0) that the list starts at.
	/// </summary>
	public class GetRankingBoardParam
	{
		public int queryType;
		public int queryParam;
	}
}
