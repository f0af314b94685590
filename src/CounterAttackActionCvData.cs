/// <summary>
/// A counter as the view shows it.
/// </summary>
public class CounterAttackActionCvData : AttackActionCvData
{
	public CounterAttackActionCvData(CounterAttackAction counterAttackAction, int damage, int guts)
		: base(counterAttackAction, damage, guts)
	{
	}
}
