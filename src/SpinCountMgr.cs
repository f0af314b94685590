/// <summary>
/// The spins made in the running mission.
/// </summary>
public class SpinCountMgr
{
	private int _accSpinCount = 0;

	public void Init(InGameSaveData inGameSaveData)
	{
		_accSpinCount = inGameSaveData._accSpinCount;
	}

	public void Reset()
	{
		_accSpinCount = 0;
	}

	public int GetAccSpinCount()
	{
		return _accSpinCount;
	}

	public void IncreaseAccSpinCount()
	{
		++_accSpinCount;
	}
}
