using UnityEngine;

/// <summary>
/// The event box gacha's confirm (BoxGachaPopUpUiData): the tickets that a draw takes and that
/// the player holds, and its buttons. A button runs its callback and closes the popup.
/// </summary>
public class EventBoxGachaPopUpUiCtrl : PopUpUiCtrl
{
	public UILabel _msgLb = null;
	public MsgBtCtrl _btCtrl = null;

	void Awake()
	{
		AwakeUi(UiId.PopUpUi_EventBoxGachaPopUpUi);
	}

	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);

		BoxGachaPopUpUiData boxGachaPopUpUiData = uiData as BoxGachaPopUpUiData;
		int ticketCount = ClCvCommonInterface.Instance._clCtrl.GetGachaTicket(boxGachaPopUpUiData._gachaId);
		_msgLb.text = CapDbMgr.GetCap("event_box_gacha_confirm", ticketCount);
		_btCtrl.UpdateAndActivate(boxGachaPopUpUiData._btDataList, HandleCloseBtEvent);
	}

	protected override void OnClickPopUpUi()
	{
		// Only the buttons close it
	}

	protected override void HandleEscapeKeyEvent()
	{
		base.HandleEscapeKeyEvent();
		HandleCloseBtEvent();
	}
}
