/// <summary>
/// The numbers of an attack: the damage multiplier.
/// </summary>
public class AttackActionParam : ActionParam
{
	public float damageMul;
}
