namespace Entity
{
	/// <summary>
	/// The request to set the player's country: the code chosen (CountryDb).
	/// </summary>
	public class SetCountryCodeParam
	{
		public string countryCode;
	}
}
