/// <summary>
/// Base of the pop-up data: which pop-up to open, and whether it closes by itself once its delay
/// has passed.
/// </summary>
public class PopUpUiData : IUiData
{
	public UiId _uiId;
	public bool _isCloseAfterDelayTime;

	public PopUpUiData(UiId uiId, bool isCloseAfterDelayTime = false)
	{
		_uiId = uiId;
		_isCloseAfterDelayTime = isCloseAfterDelayTime;
	}
}
