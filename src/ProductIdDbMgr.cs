using System.Collections.Generic;

/// <summary>
/// The products sold for money, from the ProductIdDb table (a list of ProductIdDbData rows).
/// </summary>
public class ProductIdDbMgr
{
	private static ProductIdDbMgr _instance;

	public static ProductIdDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new ProductIdDbMgr();
			}
			return _instance;
		}
	}

	// Empty when the table is not shipped.
	public List<ProductIdDbData> GetProductIdData()
	{
		List<ProductIdDbData> rows = Db.Instance.GetTable<List<ProductIdDbData>>(DbId.ProductIdDb);
		return rows ?? new List<ProductIdDbData>();
	}

	/// <summary>
	/// The product's id in the market the game runs on (Tstore or Google Play); null if the table has
	/// no row of that index.
	/// </summary>
	public string GetProductId(int index)
	{
		ProductIdDbData data = GetProductIdData().Find(row => row.id == index);
		if(data == null) {
			return null;
		}
		return (ClientConstDataMgr.Instance._marketType == MarketType.Tstore) ? data.tstore : data.android;
	}

	/// <summary>
	/// The index of the row with that product id in any market; -1 if none has it.
	/// </summary>
	public int GetIndex(string productId)
	{
		ProductIdDbData data = GetProductIdData().Find(row => row.android == productId || row.tstore == productId);
		return (data != null) ? data.id : -1;
	}

	public float GetPriceUSD(int index)
	{
		ProductIdDbData data = GetProductIdData().Find(row => row.id == index);
		return (data != null) ? data.priceUSD : 0f;
	}

	public int GetPriceKRW(int index)
	{
		ProductIdDbData data = GetProductIdData().Find(row => row.id == index);
		return (data != null) ? data.priceKRW : 0;
	}
}
