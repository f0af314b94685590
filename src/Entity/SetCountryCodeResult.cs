namespace Entity
{
	/// <summary>
	/// The result of setting the player's country: the code now set.
	/// </summary>
	public class SetCountryCodeResult
	{
		public string countryCode;
	}
}
