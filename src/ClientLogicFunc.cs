/// <summary>
/// Small rules shared by the battle logic.
/// </summary>
public static class ClientLogicFunc
{
	// The side facing the actor: a user's action aims at the opponent and the reverse.
	public static TargetActorType GetOpponentTargetActorType(ActorType actorType)
	{
		return (actorType == ActorType.User) ? TargetActorType.Opponent : TargetActorType.User;
	}

	// The actor's own side.
	public static TargetActorType GetOurTargetActorType(ActorType actorType)
	{
		return (actorType == ActorType.User) ? TargetActorType.User : TargetActorType.Opponent;
	}
}
