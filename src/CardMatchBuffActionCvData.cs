/// <summary>
/// A match buff as the view shows it, with the new max guts.
/// </summary>
public class CardMatchBuffActionCvData : ActionCvData
{
	public CardMatchBuffActionCvData(CardMatchBuffAction cardMatchBuffAction, int maxGuts)
	{
		_cardMatchBuffAction = cardMatchBuffAction;
		_maxGuts = maxGuts;
	}

	public CardMatchBuffAction _cardMatchBuffAction { get; private set; }
	public int _maxGuts { get; private set; }
}
