namespace Entity
{
	/// <summary>
	/// One row of a ranking board; ranking and vranking count from 0.
	/// </summary>
	public class RankingBoardItem
	{
		public long playerId;
		public long ranking;
		public long vranking;
		public string name;
		public int kaizinType;
		public int costumeId;
		public int agitId;
		public long lv;
		public int score;
		public string countryCode;
	}
}
