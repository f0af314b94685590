/// <summary>
/// One row of the DNA strike page: a player holding the piece, with the leader, name, level and country. A touch
/// tells the page.
/// </summary>
public class StrikeTargetContentsUiCtrl : UiCtrl
{
	public UILabel _nameLb;
	public UILabel _lvLb;
	public LeaderThumbUiCtrl _leaderThumbUiCtrl;

	private StrikeTargetDataCv _strikeTargetDataCv;
	private System.Action<StrikeTargetDataCv> _clickCb;

	public void ActivateAndUpdateUi(StrikeTargetDataCv strikeTargetDataCv, System.Action<StrikeTargetDataCv> clickCb)
	{
		Activate();

		_strikeTargetDataCv = strikeTargetDataCv;
		_clickCb = clickCb;
		_nameLb.text = strikeTargetDataCv._name;
		_lvLb.text = CapDbMgr.GetCap("lv", strikeTargetDataCv._lv);
		LeaderDbData leaderDbData = LeaderDbMgr.Instance.GetLeaderDbData(strikeTargetDataCv._kaizinType);
		_leaderThumbUiCtrl.UpdateUi((leaderDbData != null) ? leaderDbData.id : 0, strikeTargetDataCv._costumeDbId, strikeTargetDataCv._agitId, strikeTargetDataCv._countryCode);
	}

	void OnClick()
	{
		_clickCb(_strikeTargetDataCv);
	}
}
