/*
 * Exposes one participant's raid record as read-only properties, each read from the stored
 * RaidPlayerRecord on access, alongside a raid kaizin max guts value passed in separately.
 */
using Entity;

public class RaiderCvData
{
	/// <summary>
	/// Kept private; all record values go out through the properties below.
	/// </summary>
	private RaidPlayerRecord _raidPlayerRecord;

	public RaiderCvData(RaidPlayerRecord record, int raidKaizinMaxGuts)
	{
		_raidPlayerRecord = record;
		_raidKaizinMaxGuts = raidKaizinMaxGuts;
    }

    public long _playerId
    {
        get { return _raidPlayerRecord.playerId; }
    }

    public string _playerName
    {
        get { return _raidPlayerRecord.playerName; }
    }

    public int _leaderDbId
    {
        get { return _raidPlayerRecord.leaderId; }
    }

    public int _costumeDbId
    {
        get { return _raidPlayerRecord.costumeId; }
    }

    public int _agitDbId
    {
        get { return _raidPlayerRecord.agitId; }
    }

    public long _lv
    {
        get { return _raidPlayerRecord.lv; }
    }
	
    /// <summary>
    /// The only value not taken from the record; set at construction.
    /// </summary>
    public int _raidKaizinMaxGuts { get; private set; }

    public int _accDamage
    {
        get { return _raidPlayerRecord.dmg; }
    }

    public int _attackCount
    {
        get { return _raidPlayerRecord.battleCnt; }
    }

    /// <summary>
    /// Returns the record's list as is, without copying it here.
    /// </summary>
    public System.Collections.Generic.List<int> _rewardGoals
    {
        get { return _raidPlayerRecord.rewardGoals; }
    }

    public string _countryCode
    {
        get { return _raidPlayerRecord.countryCode; }
    }
}
