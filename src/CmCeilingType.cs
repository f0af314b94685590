/// <summary>
/// The conquest-machine patterns that the ceiling system guarantees after enough spins.
/// </summary>
public enum CmCeilingType
{
	THREE_SEARCH,
	THREE_STEAL,
	THREE_DANGER,
	TWO_DANGER,
}
