/// <summary>
/// The slot machine's mode in the running mission.
/// </summary>
public class SmModeMgr
{
	/// <summary>
	/// Invalid until Start begins a mission or Init restores one.
	/// </summary>
	private SmModeType _smModeType = SmModeType.Invalid;
	private int _maximumModeLv = 0;

	public void Start()
	{
		_smModeType = SmModeType.NewNormal;
		_maximumModeLv = 0;
	}

	public void Init(InGameSaveData inGameSaveData)
	{
		_smModeType = inGameSaveData._smModeType;
		// The level is the saved combo count only while maximum mode is saved as on: a combo of 4
		// with the flag off gives 0.
		_maximumModeLv = inGameSaveData._isMaximumMode ? inGameSaveData._maximumModeComboCount : 0;
	}

	public SmModeType GetSmModeType()
	{
		return _smModeType;
	}

	public int GetmaximumModeLv()
	{
		return _maximumModeLv;
	}
}
