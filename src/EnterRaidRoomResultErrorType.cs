/// <summary>
/// The error of a request to enter a raid room, as ClientCommonFunc.GetEnterRaidRoomResultErrorType maps the server's code.
/// </summary>
public enum EnterRaidRoomResultErrorType
{
	None,
	AlreadyClosed,
	Full,
	ETRRRET_SUCCESS = None,
}
