/// <summary>
/// What the character-select screen opens with: the account that is to get a character. The screen itself is
/// not in this part of the program.
/// </summary>
public class CharSelectSceneUiData : IUiData
{
	public string _accountId;
	public IUiData _returnUiData;
	public bool _isNewStart;
	public int _missionId;

	public CharSelectSceneUiData(string accountId, IUiData returnUiData = null, bool isNewStart = false, int missionId = -1)
	{
		_accountId = accountId;
		_returnUiData = returnUiData;
		_isNewStart = isNewStart;
		_missionId = missionId;
	}
}
