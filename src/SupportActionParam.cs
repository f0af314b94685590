/// <summary>
/// The numbers of a support.
/// </summary>
public class SupportActionParam : AttackActionParam
{
}
