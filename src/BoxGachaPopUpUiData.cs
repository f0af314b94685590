using System.Collections.Generic;

/// <summary>
/// The box gacha's confirm: which gacha, and its buttons (view the cards, cancel, draw).
/// </summary>
public class BoxGachaPopUpUiData : PopUpUiData
{
	public int _gachaId;
	public List<BtData> _btDataList = new List<BtData>();

	public BoxGachaPopUpUiData(UiId uiId, int gachaId, List<BtData> btDataList)
		: base(uiId)
	{
		_gachaId = gachaId;
		if (btDataList != null)
		{
			_btDataList.AddRange(btDataList);
		}
	}
}
