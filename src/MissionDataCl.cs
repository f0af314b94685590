/// <summary>
/// The running mission as the client logic keeps it: its id (once the server began it) and the conquest value gained.
/// </summary>
public class MissionDataCl
{
	public int _id = -1;
	private int _conquestValue = 0;

	// A mission taken up again: the server began it before
	public void Init(InGameSaveData inGameSaveData, int conquestValue)
	{
		_id = inGameSaveData._missionId;
		_conquestValue = conquestValue;
	}

	public void Init(int missionLv, int conquestValue)
	{
		_conquestValue = conquestValue;
	}

	public void AddConquestValue(int conquestValue)
	{
		_conquestValue += conquestValue;
	}

	public int GetCurConquestValue(int missionLv)
	{
		return _conquestValue;
	}

	// Whether the conquest value that the mission's level asks is reached.
	public bool IsCleared(int missionLv)
	{
		MissionDbData missionDbData = MissionDbMgr.Instance.GetMissionDbData(_id);
		if(missionDbData == null) {
			return false;
		}
		return _conquestValue >= missionDbData.GetConquestValue(missionLv);
	}

	public void ResetConquestValue()
	{
		_conquestValue = 0;
	}
}
