/// <summary>
/// A row of the kaizin type table (KaizinTypeDb): its name and its sprites.
/// </summary>
public class KaizinTypeDataDb
{
	public int id;
	public string nameCapId;
	public string imageSpName;
	public string iconSpName;
	public string charSelImageSpName;
}
