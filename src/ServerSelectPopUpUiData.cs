/// <summary>
/// Holds a callback that runs when a new nation type is saved on close.
/// </summary>
public class ServerSelectPopUpUiData : PopUpUiData
{
	public CallbackType _cb; 
	
	public ServerSelectPopUpUiData(CallbackType cb) : base(UiId.PopUpUi_ServerSelectPopUpUi, false) 
	{
		_cb = cb;
	}
}
