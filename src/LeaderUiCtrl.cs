using System;

/// <summary>
/// The leader on the home screen: the player's name, level and powers, and the character that it
/// leads with. It draws itself again when the player's status comes anew.
/// </summary>
public class LeaderUiCtrl : UiCtrl
{
	public UILabel _nameLb = null;
	public UILabel _leaderNameLb = null;
	public UILabel _lvLb = null;
	public UILabel _offensePowerLb = null;
	public UILabel _defensePowerLb = null;

	public override void Activate()
	{
		base.Activate();

		ClCvEventMgr.HandleUpdatePlayerStatusEvent -= HandleUpdatePlayerStatusEvent;
		ClCvEventMgr.HandleUpdatePlayerStatusEvent += HandleUpdatePlayerStatusEvent;
	}

	public override void Deactivate()
	{
		ClCvEventMgr.HandleUpdatePlayerStatusEvent -= HandleUpdatePlayerStatusEvent;

		base.Deactivate();
	}

	/// <summary>
	/// A leader that the table does not hold shows no character name.
	/// </summary>
	public void UpdateUi(LeaderDataCv leaderDataCv)
	{
		_nameLb.text = leaderDataCv._name;

		LeaderDbData leaderDbData = LeaderDbMgr.Instance.GetLeaderDbData(leaderDataCv._leaderId);
		_leaderNameLb.text = (leaderDbData != null) ? CapDbMgr.GetCap(leaderDbData.nameCapId) : string.Empty;

		_lvLb.text = CapDbMgr.GetCap("lv", LevelDbMgr.Instance.GetLvByExp(leaderDataCv._exp));
		_offensePowerLb.text = CapDbMgr.GetCap("offense_power", leaderDataCv._offensePower);
		_defensePowerLb.text = CapDbMgr.GetCap("defense_power", leaderDataCv._defensePower);
	}

	void HandleUpdatePlayerStatusEvent(EventArgs eventArgs)
	{
		UpdateUi(ClCvCommonInterface.Instance._clCtrl.GetLeaderDataCv());
	}

	void OnDestroy()
	{
		ClCvEventMgr.HandleUpdatePlayerStatusEvent -= HandleUpdatePlayerStatusEvent;
	}
}
