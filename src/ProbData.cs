/// <summary>
/// One choice of a mission event's draw: the card, enemy or DNA code id, its weight, and an enemy's level.
/// </summary>
public class ProbData
{
	public int id;
	public float prob;
	public float lv;
}
