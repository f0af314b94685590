/// <summary>
/// The modes a mission is played in, as its level: each opens once the one before is cleared.
/// </summary>
public enum MissionMode
{
	Normal,
	Hard,
	Superhard,
}
