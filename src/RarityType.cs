/// <summary>
/// The rarity of a card, from lowest to highest; Normal is 0, as the databases number it (ClientCommonFunc.GetRarityType).
/// </summary>
public enum RarityType
{
	InvalidType = -1,
	Normal,
	NormalPlus,
	Rare,
	RarePlus,
	SuperRare,
	SuperRarePlus,
}
