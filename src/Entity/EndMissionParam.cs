using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// /players/{0}/missionRoom/end: the loot of the mission that the client worked out, and its recorded actions.
	/// </summary>
	public class EndMissionParam
	{
		public long txNo;
		public int lv;
		public long coin;
		public long money;
		public int exp;
		public int clearMoney;
		public List<int> kaizinCards;
		public List<int> partsCards;
		public List<DnaPieceQuantity> dnaPieces;
		public List<int> clearItems;
		public int[] heroes;
		public bool isBossWin;
		public string actionData;
	}
}
