/// <summary>
/// The numbers of a provoke.
/// </summary>
public class EvadeActionParam : AttackActionParam
{
}
