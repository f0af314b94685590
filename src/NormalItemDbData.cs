/// <summary>
/// A row of the normal item table (NormalItemDb).
/// </summary>
public class NormalItemDbData
{
	public int id;
	public int sellPrice;
}
