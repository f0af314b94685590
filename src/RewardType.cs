/// <summary>
/// The reward types of a gift's rewards (RewardTypeDb ids) that the gift box shows by their item: a
/// normal item (a kaizin or parts card by its id's category), a costume, an agit, a kaizin card and
/// conspiracy points.
/// </summary>
public enum RewardType
{
	NormalItem = 2,
	CostumeCard = 3,
	Agit = 4,
	Conspiracy = 20,
	KaizinCard = 21,
}
