/// <summary>
/// How a battle ended for the user.
/// </summary>
public enum BattleResultType
{
	Win,
	Lose,
	Draw,
	OpponentLose,
	InvalidResultType,
}
