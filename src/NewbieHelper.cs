/// <summary>
/// The tips that a new player is offered on the mission result, as pages of the web page table: after the first
/// clear of a player who has cleared none before, and after the first lost ACD battle until its tip has been shown.
/// _targetMoveUi is the screen that a tip page asks to go to (UiId.InvalidId: none).
/// </summary>
public class NewbieHelper
{
	public UiId _targetMoveUi = UiId.InvalidId;
	public int _missionTipWebPageUrlDbId = 2;
	public int _battleTipWebPageUrlDbId = 3;

	public bool IsSatisfyFirstMissionClear(int missionDbId)
	{
		ClientLogicCtrl clCtrl = ClCvCommonInterface.Instance._clCtrl;
		return !clCtrl.IsMissionLvCleared(missionDbId, (int)MissionMode.Normal) && clCtrl.GetLeaderDataCv()._exp == 0;
	}

	public bool IsSatisfyFirstBattleDefeat()
	{
		return SaveMgr.IsSavedDefeatAcdBattle() && !SaveMgr.IsSavedOpenBattleNewbieHelperKey();
	}
}
