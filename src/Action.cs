/// <summary>
/// Base of the battle actions: what one side does in a turn, and at whom.
/// </summary>
public abstract class Action
{
	public Action(ActionType actionType, ActorType sourceActorType, TargetActorType targetActorType)
	{
		_actionType = actionType;
		_sourceActorType = sourceActorType;
		_targetActorType = targetActorType;
	}

	public ActionType _actionType { get; private set; }
	public ActorType _sourceActorType { get; private set; }
	public TargetActorType _targetActorType { get; private set; }
}
