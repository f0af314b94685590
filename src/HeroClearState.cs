/// <summary>
/// The state of a stage's hero in an area (AreaStatus.heroes): hidden until its boss is beaten.
/// </summary>
public enum HeroClearState
{
	Hidden,
	Cleared,
}
