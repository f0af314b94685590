/// <summary>
/// A type buff as the view shows it.
/// </summary>
public class CardTypeBuffActionCvData : ActionCvData
{
	public CardTypeBuffActionCvData(CardTypeBuffAction cardTypeBuffAction)
	{
		_cardTypeBuffAction = cardTypeBuffAction;
	}

	public CardTypeBuffAction _cardTypeBuffAction { get; private set; }
}
