/// <summary>
/// A row of the product table (ProductIdDb): a product and its id in each market.
/// </summary>
public class ProductIdDbData
{
	public int id;
	public string android;      // Google Play SKU
	public string tstore;       // Tstore product id
	public string ios;          // App Store product id
	public float priceUSD;      // list price in US dollars (reported to the ad tracker)
	public int priceKRW;        // list price in won (Tstore)
}
