/// <summary>
/// The reward that a battle mission's reward spin gives, as the server's reward index names it.
/// </summary>
public enum RewardIndex
{
	SpecialAttack,
	Attack,
	Defend,
	Sleeping,
	Treasure,
}
