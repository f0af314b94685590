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
}
