/// <summary>
/// A row of the normal item table (NormalItemDb).
/// </summary>
public class NormalItemDbData
{
	public int id;
	public string nameCapId;
	public int sellPrice;
}
