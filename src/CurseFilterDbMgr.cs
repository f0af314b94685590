using System;
using System.Collections.Generic;

/// <summary>
/// The curse-word table (CurseFilterDb): checks a player's text before it is sent.
/// </summary>
public class CurseFilterDbMgr
{
	private static CurseFilterDbMgr _instance;

	private List<CurseFilterDbData> _curseFilterDbDataList = null;

	public static CurseFilterDbMgr Instance
	{
		get {
			if(_instance == null) {
				_instance = new CurseFilterDbMgr();
			}
			return _instance;
		}
	}

	/// <summary>
	/// True when the text holds none of the words that the nation filters for this use, letter case
	/// and spaces between the letters aside; false when it holds one.
	/// </summary>
	public bool CurseSearch(string text, int nationType, CurseFilterType filterType)
	{
		if(string.IsNullOrEmpty(text)) {
			return true;
		}

		if(_curseFilterDbDataList == null) {
			_curseFilterDbDataList = Db.Instance.GetTable<List<CurseFilterDbData>>(DbId.CurseFilterDb) ?? new List<CurseFilterDbData>();
		}

		string plainText = RemoveSpaces(text).ToLowerInvariant();
		foreach(CurseFilterDbData row in _curseFilterDbDataList) {
			if(row.nation != -1 && row.nation != nationType) {
				continue;
			}
			if(row.types != null && row.types.Length > 0 && Array.IndexOf(row.types, filterType.ToString()) < 0) {
				continue;
			}
			string word = RemoveSpaces(row.word ?? string.Empty).ToLowerInvariant();
			if(word.Length > 0 && plainText.Contains(word)) {
				return false;
			}
		}
		return true;
	}

	private static string RemoveSpaces(string text)
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder(text.Length);
		foreach(char c in text) {
			if(!char.IsWhiteSpace(c)) {
				sb.Append(c);
			}
		}
		return sb.ToString();
	}
}
