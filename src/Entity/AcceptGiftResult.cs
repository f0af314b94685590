using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The gifts taken out of the gift box, the errors (GiftErrorType) of those that could not be taken (empty when
	/// all were), and what the rewards changed.
	/// </summary>
	public class AcceptGiftResult
	{
		public List<long> removedGifts;
		public List<int> errors;
		public UnifiedChanged uc;
	}
}
