/// <summary>
/// How a card defends; held by each battle card.
/// </summary>
public enum DefenseType
{
	Normal,
}
