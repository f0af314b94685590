namespace Entity
{
	/// <summary>
	/// Which part of a ranking board is asked for; sent to the server as an int.
	/// </summary>
	public enum RankingBoardQueryType
	{
		NearPlayer,
		UpperRanking,
		UpperList,
		LowerList,
	}
}
