/// <summary>
/// EC Item CvData
/// </summary>
public class EcItemCvData
{
	public string _title;
	public string _desc;
	/// <summary>
	/// Price is kept as display text, not a number.
	/// </summary>
	public string _price;
	public int _index;

	/// <summary>
	/// Leaves strings null and index 0 for the caller to fill.
	/// </summary>
	public EcItemCvData()
	{
	}

	public EcItemCvData( string title, string desc, string price, int index )
	{
		_title = title;
		_desc = desc;
		_price = price;
		_index = index;
	}
}
