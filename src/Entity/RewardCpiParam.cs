namespace Entity
{
	/// <summary>
	/// The offerwall's gift, as the phone hands it on (URL-escaped).
	/// </summary>
	public class RewardCpiParam
	{
		public string reward;
	}
}
