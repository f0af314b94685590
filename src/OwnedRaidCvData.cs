/// <summary>
/// Records a raid id with its area-cleared and own-raid flags; all conditions count as cleared
/// exactly when the area is.
/// </summary>
public class OwnedRaidCvData
{
	public OwnedRaidCvData( int raidDbId, bool areaCleared, bool isExistMyRaid )
	{
		_raidDbId = raidDbId;
		_isExistMyRaid = isExistMyRaid;

		_areaCleared = areaCleared;
	}

	public int _raidDbId { get; private set; }
	public bool _areaCleared { get; private set; }
	public bool _isExistMyRaid { get; private set; }

	public bool IsAllConditionCleared()
	{
		return _areaCleared;
	}
}
