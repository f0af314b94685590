/// <summary>
/// One row of the CountryDb table: a country the player can choose, with its English name and flag sprite.
/// </summary>
public class CountryDbData
{
	public int id;
	public string nameEn;
	public string spName;
}
