/// <summary>
/// The kind of an item by its def id's category (ClientCommonFunc.GetItemCategoryType): 0 a normal
/// item, 1 a kaizin card, 2 a parts card.
/// </summary>
public enum ItemCategoryType
{
	NormalItem = 0,
	KaizinCard = 1,
	PartsCard = 2,
}
