/// <summary>
/// The side of a battle that an actor belongs to.
/// </summary>
public enum ActorType
{
	User,
	Opponent,
}
