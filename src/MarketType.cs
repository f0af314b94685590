/// <summary>
/// The store the game is sold through. The Google store is named three ways in the callers: one market.
/// </summary>
public enum MarketType
{
	None,
	GooglePlay,
	Tstore,
	AppStore,
	MyCard,
	OffersMode,
	Google = GooglePlay,
	AndroidGl = GooglePlay,
}
