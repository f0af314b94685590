/// <summary>
/// A provoke as the view shows it.
/// </summary>
public class EvadeActionCvData : AttackActionCvData
{
	public EvadeActionCvData(EvadeAction evadeAction, int damage, int guts)
		: base(evadeAction, damage, guts)
	{
	}
}
