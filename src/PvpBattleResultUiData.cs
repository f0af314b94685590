/// <summary>
/// Carries the PvP result data and the battle type, which decides whether ranking points are shown.
/// </summary>
public class PvpBattleResultUiData : PopUpUiData {

	public PvpBattleType _pvpBattleType;
	public PvpBattleResultData _pvpBattleResultData;

	public PvpBattleResultUiData(UiId uiId, PvpBattleType pvpBattleType,
		PvpBattleResultData pvpBattleResultData) : base(uiId) {
		_pvpBattleType = pvpBattleType;
		_pvpBattleResultData = pvpBattleResultData;
	}

}
