using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The hideout status: the unread counters, the ticker news, the sale products and the sent times of the messages.
	/// </summary>
	public class AgitStatus
	{
		public int giftsCount;
		public int eventGiftsCount;
		public int raidCnt;
		public int dailyQuestRewardCnt;
		public int dailyQuestEventRewardCnt;
		public int achievementRewardCnt;
		public List<TickerNews> tickerNewses;
		public List<ECTimeSaleProduct> ecTimeSaleProducts;
		public List<ECPackageProduct> ecPackageProducts;
		public List<long> commentMsgs;
		public List<long> beFriendMsgs;
		public List<long> strikeLogMsgs;
	}
}
