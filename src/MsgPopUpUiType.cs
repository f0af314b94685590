/// <summary>
/// How a message pop-up closes: by a touch (or its buttons), or by itself after a set time.
/// </summary>
public enum MsgPopUpUiType
{
	CloseByTouch,
	CloseByTime,
}
