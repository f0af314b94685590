namespace Entity
{
	/// <summary>
	/// A box gacha as the event gacha screen shows it: the last two winners of its top card and the page that lists its cards.
	/// </summary>
	public class GachaBoxInfo
	{
		public int gachaId;
		public string winner1;
		public string winner2;
		public string cardReviewWebUrl;
	}
}
