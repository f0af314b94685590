/*
 * Holds the costume for the detail pop-up; the UI id is chosen by the caller.
 */
using SecureTypeForUnity;

public class CostumeDetailInfoUiData : PopUpUiData
{
	public CostumeDetailInfoUiData(UiId uiId, CostumeDataCv costumeDataCv) : base(uiId, false)
	{
		this._costumeDataCv = costumeDataCv;
	}
	
	public CostumeDataCv _costumeDataCv { get ; private set ; }
}
