/*
 * Carries the parts card data shown by the parts card reward pop-up, with optional auto close.
 */
using Entity;

public class PartsCardRewardUiData : PopUpUiData {

	public CardDataCv _partsCardDataCv;
	
	public PartsCardRewardUiData(UiId uiId, CardDataCv partsCardDataCv,
		bool isCloseAfterDelayTime = false) : base(uiId, isCloseAfterDelayTime) {
		_partsCardDataCv = partsCardDataCv;
	}

}
