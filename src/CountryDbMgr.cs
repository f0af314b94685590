using System.Collections.Generic;

/// <summary>
/// The countries from the CountryDb table (a list of CountryDbData rows), in table order.
/// </summary>
public class CountryDbMgr
{
	private static CountryDbMgr _instance;

	public static CountryDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new CountryDbMgr();
			}
			return _instance;
		}
	}

	public void GetCountryDbDataList(ref List<CountryDbData> countryDbDataList)
	{
		countryDbDataList.Clear();
		List<CountryDbData> rows = Db.Instance.GetTable<List<CountryDbData>>(DbId.CountryDb);
		if(rows != null) {
			countryDbDataList.AddRange(rows);
		}
	}
}
