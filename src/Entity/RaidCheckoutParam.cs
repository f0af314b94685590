using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The end of a battle in a raid room (/players/{0}/raidRooms/{1}/checkout): the damage dealt, the turns, the coins
	/// and how it ended (winType 1 win, 2 loss, 3 other), with the recorded actions.
	/// </summary>
	public class RaidCheckoutParam
	{
		public int dmg;
		public int turnCnt;
		public List<int> kaizinCardCnts;
		public List<int> partsCardCnts;
		public long coinCnt;
		public int patternId;
		public bool byBattleEnd;
		public int winType;
		public string actionData;
	}
}
