/*
 * Input for the costume summary pop-up. The button list is copied, and a null btDataList makes
 * AddRange throw.
 */
using System.Collections.Generic;
using SecureTypeForUnity;

public class CostumeSimpleInfoUiData : PopUpUiData
{
	public CostumeSimpleInfoUiData(UiId uiId, CostumeDataCv costumeDataCv, List<BtData> btDataList) : base(uiId, false)
	{
		this._costumeDataCv = costumeDataCv;
		this._btDataList = new List<BtData>();
		this._btDataList.AddRange(btDataList);
	}
	
	public CostumeDataCv _costumeDataCv { get ; private set ; }
	public List<BtData> _btDataList { get ; private set ; }
}
