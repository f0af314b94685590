/// <summary>
/// The orders that the parts-card inventory sorts by.
/// </summary>
public enum PartsCardSortMethod
{
	AcquireTime,
	Offense,
	Defense,
	Bc,
	Category,
}
