/// <summary>
/// The battle missions' entries: as many a day (server time) as ClientLogicConst allows, and the EC that a continue
/// and a second reward spin cost.
/// </summary>
public class BattleMissionEnterMgr
{
	private int _enterCount = 0;
	private System.DateTime _enterDate;

	public int _continueEc
	{
		get { return ClientLogicConst._data.BattleMissionContinueEc; }
	}

	public int _rewardAgainEc
	{
		get { return ClientLogicConst._data.BattleMissionRewardAgainEc; }
	}

	public bool CanEnterBattleMission()
	{
		return GetTodayEnterCount() < ClientLogicConst._data.BattleMissionMaxEnterCount;
	}

	public void EnterBattleMission()
	{
		_enterCount = GetTodayEnterCount() + 1;
		_enterDate = TimeMgr.GetCurServerDateTime().Date;
	}

	private int GetTodayEnterCount()
	{
		return (_enterDate == TimeMgr.GetCurServerDateTime().Date) ? _enterCount : 0;
	}
}
