/// <summary>
/// The machine's lamp effects that GimmickManager plays.
/// </summary>
public enum GimmickAction
{
	Default,
	Draw,
	BattleEnd,
	ThreeMatchBar,
	ThreeMatchBell,
	ThreeMatchCherry,
	ThreeMatchSeven,
	ThreeMatchWatermelon,
	MaximumModeBegin,
	MaximumModeEnd,
}
