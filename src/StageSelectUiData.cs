/// <summary>
/// What the stage list of the mission select shows: the stages of that area.
/// </summary>
public class StageSelectUiData : IUiData
{
	public int _areaDbId;

	public StageSelectUiData(int areaDbId)
	{
		_areaDbId = areaDbId;
	}
}
