/// <summary>
/// A card's level row at an extension: the level it can reach.
/// </summary>
public class LevelKaizinDbData
{
	public int maxLv;
}
