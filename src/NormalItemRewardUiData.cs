/*
 * Carries the item stack change shown by the normal item reward pop-up, with optional auto close.
 */
using Entity;

public class NormalItemRewardUiData : PopUpUiData {
	
	public ItemStackChanged _normalItem;
			
	public NormalItemRewardUiData(UiId uiId, ItemStackChanged normalItem,
		bool isCloseAfterDelayTime = false) : base(uiId, isCloseAfterDelayTime) {
		_normalItem = normalItem;
	}

}
