/// <summary>
/// An attack as the view shows it: the action, the damage dealt and the target's guts after it.
/// </summary>
public class AttackActionCvData : ActionCvData
{
	public AttackActionCvData(AttackAction attackAction, int damage, int guts)
	{
		_attackAction = attackAction;
		_damage = damage;
		_guts = guts;
	}

	public AttackAction _attackAction { get; private set; }
	public int _damage { get; private set; }
	public int _guts { get; private set; }
}
