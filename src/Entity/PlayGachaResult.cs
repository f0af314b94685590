using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The answer to a draw: the cards drawn (each with its new card number), the points and tickets left, and the card count.
	/// error is 0, or the refusal (GachaErrorType) with nothing drawn.
	/// </summary>
	public class PlayGachaResult
	{
		public int error;
		public List<long> cardNos;
		public List<int> cardIds;
		public int conspiracyPoint;
		public int gachaTicket;
		public int kaizinCardCount;
	}
}
