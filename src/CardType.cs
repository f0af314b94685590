/// <summary>
/// The kind of card: a kaizin card or a parts card.
/// </summary>
public enum CardType
{
	KaizinCard,
	PartsCard,
}
