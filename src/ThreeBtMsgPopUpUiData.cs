using System.Collections.Generic;

/// <summary>
/// A message with three buttons; the callback runs when it closes, whichever button closed it.
/// </summary>
public class ThreeBtMsgPopUpUiData : PopUpUiData
{
	public string _msg;
	public List<BtData> _btDataList = new List<BtData>();
	public CallbackType _cb;

	public ThreeBtMsgPopUpUiData(string msg, List<BtData> btDataList, CallbackType cb = null)
		: base(UiId.PopUpUi_ThreeBtMsg)
	{
		_msg = msg;
		if (btDataList != null)
		{
			_btDataList.AddRange(btDataList);
		}
		_cb = cb;
	}
}
