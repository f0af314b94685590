using System.Collections.Generic;

/// <summary>
/// The help and tip pages, by id, from the WebPageUrlDb table (a list of WebPageUrlDbData rows).
/// </summary>
public class WebPageUrlDbMgr
{
	private static WebPageUrlDbMgr _instance;

	private Dictionary<int, WebPageUrlDbData> _webPageUrlDbDataDic = null;

	public static WebPageUrlDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new WebPageUrlDbMgr();
			}
			return _instance;
		}
	}

	// Null for an id that is not in the table.
	public WebPageUrlDbData GetWebPageUrlDbData(int webPageUrlDbId)
	{
		if(_webPageUrlDbDataDic == null) {
			_webPageUrlDbDataDic = new Dictionary<int, WebPageUrlDbData>();
			List<WebPageUrlDbData> rows = Db.Instance.GetTable<List<WebPageUrlDbData>>(DbId.WebPageUrlDb);
			if(rows != null) {
				foreach(WebPageUrlDbData row in rows) {
					_webPageUrlDbDataDic[row.id] = row;
				}
			}
		}

		WebPageUrlDbData webPageUrlDbData;
		_webPageUrlDbDataDic.TryGetValue(webPageUrlDbId, out webPageUrlDbData);
		return webPageUrlDbData;
	}
}
