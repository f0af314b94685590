using System.Collections.Generic;

/// <summary>
/// The shop's confirm message: the question and the warning under it, with buttons. The cancel
/// message is the one that the caller's cancel button shows itself.
/// </summary>
public class ShopMsgPopUpUiData : MsgPopUpUiData
{
	public ShopMsgPopUpUiData( UiId uiId, string line0, string line1, string cancelMsg, List<BtData> btInitDataList, CallbackType cb )
		: base( uiId, line0 + "\n" + line1, btInitDataList, MsgPopUpUiType.CloseByTouch, cb )
	{
	}
}
