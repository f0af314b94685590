/// <summary>
/// The level (mode) of the running mission: Normal, Hard, Superhard, as MissionMode numbers them.
/// </summary>
public class MissionLvMgr
{
	private int _missionLv = 0;

	public void Init(InGameSaveData inGameSaveData)
	{
		_missionLv = inGameSaveData._missionLv;
	}

	public void Init(int missionLv)
	{
		_missionLv = (missionLv < 0) ? 0 : missionLv;
	}

	public int GetMissionLv()
	{
		return _missionLv;
	}

	public void ProgressNextMode()
	{
		if(_missionLv < (int)MissionMode.Superhard) {
			++_missionLv;
		}
	}

	public void Reset()
	{
		_missionLv = 0;
	}
}
