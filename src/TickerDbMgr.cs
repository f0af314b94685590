using System.Collections.Generic;

/// <summary>
/// The news ticker's strings of each screen, from the TickerDb table (a list of TickerDbData
/// rows): the captions of a screen's rows, in table order.
/// </summary>
public class TickerDbMgr
{
	private static TickerDbMgr _instance;

	private Dictionary<UiId, List<string>> _tickerCapIdListDic = null;

	public static TickerDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new TickerDbMgr();
			}
			return _instance;
		}
	}

	/// <summary>
	/// True when the screen has at least one string.
	/// </summary>
	public bool IsExistTickerStrList(UiId uiId)
	{
		return GetTickerCapIdListDic().ContainsKey(uiId);
	}

	/// <summary>
	/// Adds the screen's strings to tickerStrList; a screen without any adds none.
	/// </summary>
	public void GetTickerStrList(UiId uiId, List<string> tickerStrList)
	{
		List<string> capIdList;
		if(GetTickerCapIdListDic().TryGetValue(uiId, out capIdList)) {
			foreach(string capId in capIdList) {
				tickerStrList.Add(CapDbMgr.GetCap(capId));
			}
		}
	}

	Dictionary<UiId, List<string>> GetTickerCapIdListDic()
	{
		if(_tickerCapIdListDic == null) {
			_tickerCapIdListDic = new Dictionary<UiId, List<string>>();
			List<TickerDbData> rows = Db.Instance.GetTable<List<TickerDbData>>(DbId.TickerDb);
			if(rows != null) {
				foreach(TickerDbData row in rows) {
					List<string> capIdList;
					if(!_tickerCapIdListDic.TryGetValue(row.uiId, out capIdList)) {
						capIdList = new List<string>();
						_tickerCapIdListDic[row.uiId] = capIdList;
					}
					capIdList.Add(row.capId);
				}
			}
		}
		return _tickerCapIdListDic;
	}
}
