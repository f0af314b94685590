/// <summary>
/// One row of the CountryDb table: a country the player can choose, with its English name and flag sprite.
/// </summary>
public class CountryDbData
{
	public string id;		// the country code that is sent and stored (e.g. "JP")
	public string nameEn;
	public string spName;
}
