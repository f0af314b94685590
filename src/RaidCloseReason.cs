/// <summary>
/// Why a raid room closed, as RaidRoomSimpleCvData maps the server's code.
/// </summary>
public enum RaidCloseReason
{
	TimeExpired,
	BossDead,
	Other,
	InvalidState,
}
