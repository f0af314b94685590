/// <summary>
/// The kinds of mission: a Boss mission is its stage's boss battle.
/// </summary>
public enum MissionType
{
	Normal,
	Boss,
}
