/// <summary>
/// Result data for ranking battles, fixed to the ranking result pop-up id.
/// </summary>
public class PvpRankingBattleResultUiData : PvpBattleResultUiData {
	
	public PvpRankingBattleResultUiData(PvpBattleType pvpBattleType,
		PvpBattleResultData pvpBattleResultData) : base(UiId.PopUpUi_PvpRankingBattleResultUi,
		pvpBattleType, pvpBattleResultData) {
	}
	
}
