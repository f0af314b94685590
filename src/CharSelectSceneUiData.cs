/// <summary>
/// What the character-select screen opens with: the account that is to get a character, and the mission that its player
/// goes on to once made (-1 none: Home).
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
