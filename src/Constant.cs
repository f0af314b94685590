/// <summary>
/// Values shared across the game.
/// </summary>
public static class Constant
{
	// An id that names nothing (no mission, no item)
	public const int INVALID_ID = -1;
}
