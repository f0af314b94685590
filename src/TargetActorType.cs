/// <summary>
/// The side that an action is aimed at.
/// </summary>
public enum TargetActorType
{
	User,
	Opponent,
}
