/*
 * Input for the DNA completion pop-up: the DNA set and a Kaizin card to display, opened under a
 * fixed UI id.
 */
using SecureTypeForUnity;

public class DnaCompletePopUpUiData : PopUpUiData
{
	// Constructors
	public DnaCompletePopUpUiData(DnaSetCvData dnaSetCvData, KaizinCardDataCv kaizinCardDataCv) : base(UiId.PopUpUi_DnaCompletePopUpUi, false)
	{
		this._dnaSetCvData = dnaSetCvData;
		this._kaizinCardDataCv = kaizinCardDataCv;
	}

	// Properties
	public DnaSetCvData _dnaSetCvData { get ; private set ; }
	public KaizinCardDataCv _kaizinCardDataCv { get ; private set ; }
}
