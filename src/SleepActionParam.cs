/// <summary>
/// The numbers of a sleep: the multiplier and the share of max guts healed.
/// </summary>
public class SleepActionParam : AttackActionParam
{
	public float recoveryRatio;
}
