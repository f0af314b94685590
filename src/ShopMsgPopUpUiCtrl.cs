/// <summary>
/// The shop's confirm message: the message pop-up under its own id (PopUpUi_ShopMsg).
/// </summary>
public class ShopMsgPopUpUiCtrl : MsgPopUpUiCtrl
{
	void Awake()
	{
		AwakeUi(UiId.PopUpUi_ShopMsg);
	}
}
