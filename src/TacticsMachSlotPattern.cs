/// <summary>
/// The pattern that the tactics machine's reels stopped on, which decides the battle action.
/// </summary>
public enum TacticsMachSlotPattern
{
	InvalidPattern,
	IndivisualAction,
	TwoNormalAttack,
	ThreeNormalAttack,
	TwoSpecialAttack,
	ThreeSpecialAttack,
	TwoSearch,
	ThreeSearch,
	TwoSleep,
	ThreeSleep,
	TwoProvoke,
	ThreeProvoke,
}
