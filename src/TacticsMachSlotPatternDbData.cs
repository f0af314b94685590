/// <summary>
/// A row of the tactics slot pattern table (TacticsMachSlotPatternDb): its pattern, the slot icon that
/// matches, and the numbers of the action that it makes.
/// </summary>
public class TacticsMachSlotPatternDbData : SlotPatternDataDb
{
	public int id;
	public TacticsMachSlotPattern pattern;
	public int matchCount;
	public string descCapId2;	// the match table's description
	public float damageMul;
	public int coin;
	public float recoveryRatio;

	// The action's numbers, as the class that the pattern's action reads.
	public ActionParam actionParam
	{
		get {
			AttackActionParam actionParam;
			switch(pattern) {
			case TacticsMachSlotPattern.TwoSpecialAttack:
			case TacticsMachSlotPattern.ThreeSpecialAttack:
				actionParam = new SpecialActionParam();
				break;
			case TacticsMachSlotPattern.TwoSearch:
			case TacticsMachSlotPattern.ThreeSearch:
				actionParam = new SearchActionParam() { coin = coin };
				break;
			case TacticsMachSlotPattern.TwoSleep:
			case TacticsMachSlotPattern.ThreeSleep:
				actionParam = new SleepActionParam() { recoveryRatio = recoveryRatio };
				break;
			case TacticsMachSlotPattern.TwoNormalAttack:
			case TacticsMachSlotPattern.ThreeNormalAttack:
				actionParam = new SupportActionParam();
				break;
			case TacticsMachSlotPattern.TwoProvoke:
			case TacticsMachSlotPattern.ThreeProvoke:
				actionParam = new EvadeActionParam();
				break;
			default:
				actionParam = new AttackActionParam();
				break;
			}
			actionParam.damageMul = damageMul;
			return actionParam;
		}
	}
}
