/// <summary>
/// How the user enters a raid: by encountering the boss, or by joining another player's room.
/// </summary>
public enum MissionRaidEnterType
{
	Encounter,
	Join,
	InvalidType,
}
