/// <summary>
/// Who the opponent of a battle is: an enemy, or another player picked as a strike target.
/// </summary>
public enum OpponentType
{
	Enemy,
	StrikeTarget,
}
