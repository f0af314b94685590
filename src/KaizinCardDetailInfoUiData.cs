using System.Collections.Generic;

/// <summary>
/// The detail popup of a kaizin card: the scene that opened it, the card, and its buttons
/// (sell, lock...), none for a look only.
/// </summary>
public class KaizinCardDetailInfoUiData : PopUpUiData
{
	public UiId _sceneUiId;
	public KaizinCardDataCv _kaizinCardDataCv;
	public List<BtData> _btDataList = new List<BtData>();

	public KaizinCardDetailInfoUiData(UiId sceneUiId, KaizinCardDataCv kaizinCardDataCv, List<BtData> btDataList)
		: base(UiId.PopUpUi_KaizinCardDetailInfoUi)
	{
		_sceneUiId = sceneUiId;
		_kaizinCardDataCv = kaizinCardDataCv;
		if (btDataList != null)
		{
			_btDataList.AddRange(btDataList);
		}
	}
}
