/// <summary>
/// The numbers of a special attack.
/// </summary>
public class SpecialActionParam : AttackActionParam
{
}
