using System.Collections.Generic;

/// <summary>
/// The DNA codes: those gained in the running mission, by code, and the set that the last pieces sent went to.
/// </summary>
public class DnaCodeMgr
{
	private Dictionary<int, int> _dnaCountDicInCurMission = new Dictionary<int, int>();
	private int _recentDnaSetDbId = -1;

	public void InitFromSaveData(InGameSaveData inGameSaveData)
	{
		_dnaCountDicInCurMission.Clear();
		if(inGameSaveData._dnaCodeDbIdList != null) {
			foreach(int dnaCodeDbId in inGameSaveData._dnaCodeDbIdList) {
				AddDnaCodeInMission(dnaCodeDbId);
			}
		}
	}

	public void AddDnaCodeInMission(int dnaCodeDbId)
	{
		int count;
		_dnaCountDicInCurMission.TryGetValue(dnaCodeDbId, out count);
		_dnaCountDicInCurMission[dnaCodeDbId] = count + 1;
	}

	public void ResetDnaCodeCountList()
	{
		_dnaCountDicInCurMission.Clear();
	}

	// The count of each code gained, in the codes' order.
	public List<int> GetAquiredDnaCountListInCurMission()
	{
		List<int> keys = new List<int>(_dnaCountDicInCurMission.Keys);
		keys.Sort();
		List<int> counts = new List<int>();
		foreach(int key in keys) {
			counts.Add(_dnaCountDicInCurMission[key]);
		}
		return counts;
	}

	public void CalcRecentDnaSetDbId(int compItemId)
	{
		_recentDnaSetDbId = compItemId;
	}

	// The player's DNA sets, as the server last listed them (PvpScene)
	private DnaCvData _dnaCvData = new DnaCvData();

	/// <summary>
	/// A set that no DnaSetDb row completes is left out. Each set holds every piece of it, by its
	/// number, with 0 for one not held. The recent set is the one that a piece was gained for last.
	/// </summary>
	public void UpdateDnaSetList(List<Entity.DnaSet> dnaSetList)
	{
		_dnaCvData = new DnaCvData();
		long recentTime = long.MinValue;

		foreach (Entity.DnaSet dnaSet in dnaSetList)
		{
			DnaSetDbData dnaSetDbData = DnaSetDbMgr.Instance.GetDnaSetDbDataByItemDbId(dnaSet.compItemId);
			if (dnaSetDbData == null)
			{
				continue;
			}

			List<DnaCodeDbData> dnaCodeDbDataList = DnaCodeDbMgr.Instance.GetDnaCodeDbDataListBySet(dnaSetDbData.id);
			DnaSetCvData dnaSetCvData = new DnaSetCvData();
			dnaSetCvData._dnaSetDbId = dnaSetDbData.id;
			dnaSetCvData._dnaCodeCvDataArray = new DnaCodeCvData[dnaCodeDbDataList.Count];
			for (int i = 0; i < dnaCodeDbDataList.Count; ++i)
			{
				DnaCodeCvData dnaCodeCvData = new DnaCodeCvData();
				dnaCodeCvData._dnaSetDbId = dnaSetDbData.id;
				dnaCodeCvData._dnaCodeDbId = dnaCodeDbDataList[i].id;
				int pieceNo = dnaCodeDbDataList[i].pieceNo;
				if (dnaSet.pieces != null && pieceNo < dnaSet.pieces.Count)
				{
					dnaCodeCvData._dnaCodeCount = dnaSet.pieces[pieceNo];
				}
				dnaSetCvData._dnaCodeCvDataArray[i] = dnaCodeCvData;
			}
			_dnaCvData._dnaSetCvDataList.Add(dnaSetCvData);

			if (dnaSet.utime > recentTime)
			{
				recentTime = dnaSet.utime;
				_recentDnaSetDbId = dnaSetDbData.id;
			}
		}
	}

	public DnaCvData GetDnaCvData()
	{
		return _dnaCvData;
	}

	// Null while the player has no set
	public DnaSetCvData GetRecentDnaSetCvData()
	{
		return _dnaCvData.GetDnaSetCvData(_recentDnaSetDbId);
	}

	/// <summary>
	/// One more of a DNA code, won in a strike: its set becomes the recent one. Returns the card of the item that
	/// the set completes (null for a set that is not in the table).
	/// </summary>
	public KaizinCardDataCv AddDnaCode(int dnaSetDbId, int dnaCodeDbId)
	{
		DnaSetDbData dnaSetDbData = DnaSetDbMgr.Instance.GetDnaSetDbData(dnaSetDbId);
		if (dnaSetDbData == null)
		{
			return null;
		}
		DnaSetCvData dnaSetCvData = _dnaCvData.GetDnaSetCvData(dnaSetDbId);
		if (dnaSetCvData != null)
		{
			foreach (DnaCodeCvData dnaCodeCvData in dnaSetCvData._dnaCodeCvDataArray)
			{
				if (dnaCodeCvData._dnaCodeDbId == dnaCodeDbId)
				{
					dnaCodeCvData._dnaCodeCount++;
				}
			}
		}
		_recentDnaSetDbId = dnaSetDbId;
		return new KaizinCardDataCv(0, dnaSetDbData.itemDbId);
	}

	// Whether a set that the pieces went to now holds each of its codes
	public bool IsComplete(List<Entity.DnaPieceQuantity> dnaPieces)
	{
		if (dnaPieces == null)
		{
			return false;
		}
		foreach (Entity.DnaPieceQuantity dnaPiece in dnaPieces)
		{
			DnaSetDbData dnaSetDbData = DnaSetDbMgr.Instance.GetDnaSetDbDataByItemDbId(dnaPiece.compItemId);
			DnaSetCvData dnaSetCvData = (dnaSetDbData != null) ? _dnaCvData.GetDnaSetCvData(dnaSetDbData.id) : null;
			if (dnaSetCvData != null && System.Array.TrueForAll(dnaSetCvData._dnaCodeCvDataArray, c => c._dnaCodeCount > 0))
			{
				return true;
			}
		}
		return false;
	}
}
