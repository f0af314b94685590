/// <summary>
/// A row of the DNA set table (DnaSetDb): a set of DNA pieces, the item that it completes and its
/// name.
/// </summary>
public class DnaSetDbData
{
	public int id;
	public int itemDbId;
	public string nameCapId;
}
