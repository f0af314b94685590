/// <summary>
/// Carries the battle result and win streak for the result effect pop-up; its ui id is fixed, and
/// both values are read-only after construction.
/// </summary>
public class PvpBattleResultSfxPopUpUiData : PopUpUiData {

	public BattleResultType	_battleResultType { get; private set; }
	public int _straightWinCount { get; private set; }
	
	public PvpBattleResultSfxPopUpUiData(BattleResultType battleResultType, int straightWinCount) : base(UiId.PopUpUi_PvpBattleResultSfxPopUpUi) {
		_battleResultType = battleResultType;
		_straightWinCount = straightWinCount;
	}

}
