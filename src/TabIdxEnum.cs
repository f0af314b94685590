/// <summary>
/// The info tabs of the deck editor (EditDeckUiCtrl): the deck, its cards' buffs, the items' buffs.
/// </summary>
public enum TabIdxEnum
{
	DeckInfo,
	DeckBuffInfo,
	ActionItemBuffInfo,
}
