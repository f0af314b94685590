/// <summary>
/// The kind of a player message.
/// </summary>
public enum MsgType
{
	Comment,
	ReqFriend,
	InvalidType,
}
