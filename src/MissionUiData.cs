/// <summary>
/// What the mission screen opens with: the mission, the screen to go back to, and the result and coins of the
/// battle that it comes back from.
/// </summary>
public class MissionUiData : IUiData
{
	public int _missionId;
	public UiId _returnUiId;
	public BattleResultType _battleResultType;
	public long _changedCoin;
	public bool _receivedRaidPush;
	public bool _isMaximumMode;
	public int _maximumModeComboCount;
	public SlotMachControlType _controlType;

	public MissionUiData(int missionId, UiId returnUiId, BattleResultType battleResultType, long changedCoin, bool receivedRaidPush, bool isMaximumMode = false, int maximumModeComboCount = 0)
	{
		_missionId = missionId;
		_returnUiId = returnUiId;
		_battleResultType = battleResultType;
		_changedCoin = changedCoin;
		_receivedRaidPush = receivedRaidPush;
		_isMaximumMode = isMaximumMode;
		_maximumModeComboCount = maximumModeComboCount;
	}
}
