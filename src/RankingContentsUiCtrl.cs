/// <summary>
/// One row of a ranking board: the rank, the player's leader, name, level and rank points.
/// </summary>
public class RankingContentsUiCtrl : UiCtrl
{
	public UILabel _rankingLb;
	public UILabel _nameLb;
	public UILabel _lvLb;
	public UILabel _rankingPointLb;
	public LeaderThumbUiCtrl _leaderThumbUiCtrl;

	public void ActivateAndUpdateUi(RankingCvData rankingCvData)
	{
		Activate();

		_rankingLb.text = rankingCvData._vRanking.ToString();
		_nameLb.text = rankingCvData._playerName;
		_lvLb.text = CapDbMgr.GetCap("lv", rankingCvData._lv);
		_rankingPointLb.text = rankingCvData._rankingPoint.ToString();
		LeaderDbData leaderDbData = LeaderDbMgr.Instance.GetLeaderDbData((KaizinType)rankingCvData._kaizinTypeDbId);
		_leaderThumbUiCtrl.UpdateUi((leaderDbData != null) ? leaderDbData.id : 0, rankingCvData._costumeDbId, rankingCvData._agitDbId, rankingCvData._countryCode);
	}
}
