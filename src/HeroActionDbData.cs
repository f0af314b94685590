/// <summary>
/// An action of an enemy AI: its kind, its weight row (AiActionProbDb) and its numbers.
/// </summary>
public class HeroActionDbData
{
	public int aiActionProbDbId;
	public ActionType actionType;
	public float damageMul;
	public float recoveryRatio;
	public int attackTypeDbId;

	public int _aiActionProbDbId { get { return aiActionProbDbId; } }
	public ActionType _heroActionType { get { return actionType; } }

	// The row as the class of its kind, which the AI's draw casts to.
	public HeroActionDbData ToTyped()
	{
		HeroActionDbData typed;
		switch(actionType) {
		case ActionType.Special:
			typed = new SpecialHeroActionDbData();
			break;
		case ActionType.Recovery:
			typed = new RecoveryHeroActionDbData();
			break;
		default:
			typed = new HeroActionDbData();
			break;
		}
		typed.aiActionProbDbId = aiActionProbDbId;
		typed.actionType = actionType;
		typed.damageMul = damageMul;
		typed.recoveryRatio = recoveryRatio;
		typed.attackTypeDbId = attackTypeDbId;
		return typed;
	}
}
