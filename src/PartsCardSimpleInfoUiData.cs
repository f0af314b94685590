using System.Collections.Generic;

/// <summary>
/// The short popup of a parts card, with the buttons that the opener gives (equip, sell, close).
/// </summary>
public class PartsCardSimpleInfoUiData : PopUpUiData
{
	public PartsCardDataCv _partsCardDataCv;
	public List<BtData> _btDataList = new List<BtData>();

	public PartsCardSimpleInfoUiData(UiId uiId, PartsCardDataCv partsCardDataCv, List<BtData> btDataList)
		: base(uiId)
	{
		_partsCardDataCv = partsCardDataCv;
		if (btDataList != null)
		{
			_btDataList.AddRange(btDataList);
		}
	}
}
