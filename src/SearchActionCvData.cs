/// <summary>
/// A search as the view shows it, with the coin stolen so far.
/// </summary>
public class SearchActionCvData : AttackActionCvData
{
	public SearchActionCvData(SearchAction searchAction, int damage, int guts, long coin)
		: base(searchAction, damage, guts)
	{
		_coin = coin;
	}

	public long _coin { get; private set; }
}
