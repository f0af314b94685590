using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The answer of /players/{0}/gacha/getGachaHomeInfo: which gacha tabs are open, and the points, tickets and card room that
	/// the gacha screens show.
	/// </summary>
	public class GachaHomeInfo
	{
		public int conspiracyPoint;
		public int maxConspiracyPoint;
		public int kaizinCardCount;
		public int maxKaizinCardCount;
		// The live event that the event (box) gacha belongs to, and whether it is running: the event tab is open then
		public int eventGachaEventNo;
		public bool eventGachaEnabled;
		public List<GachaTicket> gachaTickets;
		public List<GachaBoxInfo> gachaBoxInfos;
	}
}
