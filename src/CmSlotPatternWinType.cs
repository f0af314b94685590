/// <summary>
/// How a conquest-machine pattern wins: a BonusWin starts or carries on the maximum mode.
/// </summary>
public enum CmSlotPatternWinType
{
	Lose,
	NormalWin,
	BonusWin,
}
