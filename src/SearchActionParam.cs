/// <summary>
/// The numbers of a search: the multiplier and the coin.
/// </summary>
public class SearchActionParam : AttackActionParam
{
	public int coin;
}
