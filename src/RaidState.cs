/// <summary>
/// The open state of a raid room, as RaidRoomSimpleCvData maps the server's code.
/// </summary>
public enum RaidState
{
	NoneState,
	OpenedState,
	ClosedState,
	InvalidState,
}
