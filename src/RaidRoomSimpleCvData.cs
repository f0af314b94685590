/*
 * Turns a server RaidRoomBrief2 into list-row data for a raid room. The constructor maps the
 * numeric open state and close reason to enums, the joined number to a bool and timestamps to
 * DateTimes, and copies card counts, sent-invite and damage; other values are read from the stored
 * brief on access. IsExistReward combines state, close reason, joined and damage.
 */
using System;
using System.Collections.Generic;

using Entity;

public class RaidRoomSimpleCvData
{
	public List<int> _kaizinCardCnts;
	public List<int> _partsCardCnts;
	public bool _sentInvite;
	public long _damage;

	public RaidRoomSimpleCvData(RaidRoomBrief2 raidRoomBrief)
	{
		_raidRoomBrief = raidRoomBrief;

		// Starting at InvalidState means any openState other than 0, 1 or 2 stays invalid.
		RaidState raidState = RaidState.InvalidState;

        switch ( raidRoomBrief.openState )
        {
            case 0:
                raidState = RaidState.NoneState;
                break;

            case 1:
                raidState = RaidState.OpenedState;
                break;

            case 2:
                raidState = RaidState.ClosedState;
                break;
        }

		_raidState = raidState;

		// Likewise a closeReason outside 0 to 2 stays InvalidState; it is mapped even while the
		// room is open.
		RaidCloseReason raidCloseReason = RaidCloseReason.InvalidState;

        switch ( raidRoomBrief.closeReason )
        {
            case 0:
                raidCloseReason = RaidCloseReason.TimeExpired;
                break;

            case 1:
                raidCloseReason = RaidCloseReason.BossDead;
                break;

            case 2:
                raidCloseReason = RaidCloseReason.Other;
                break;
        }

		_closeReason = raidCloseReason;

		_joined = false;

		// Only 1 counts as joined; any other value leaves false.
		if ( raidRoomBrief.joined == 1 )
			_joined = true;

		_startDateTime = CommonFunc.ConvertServerTimeStampToDateTime(raidRoomBrief.ctime);
		_endDateTime = CommonFunc.ConvertServerTimeStampToDateTime(raidRoomBrief.etime);
		// Duration is in milliseconds, e.g. 300000 gives five minutes.
		_durationTimeSpan = TimeSpan.FromMilliseconds(raidRoomBrief.duration);

		_kaizinCardCnts = new List<int>();

		// A null list from the brief yields an empty one.
		if ( _raidRoomBrief.kaizinCardCnts != null )
		{
			_kaizinCardCnts.AddRange( _raidRoomBrief.kaizinCardCnts );
		}

		_partsCardCnts = new List<int>();

		if ( _raidRoomBrief.partsCardCnts != null )
		{
			_partsCardCnts.AddRange( _raidRoomBrief.partsCardCnts );
		}

		_sentInvite = _raidRoomBrief.sentInvite;
		_damage = _raidRoomBrief.dmg;
    }

    public int _railBattleDbId
    {
        get { return _raidRoomBrief.railBattleId; }
    }

    public long _raidRoomId
    {
        get { return _raidRoomBrief.roomId; }
    }

    public RaidState _raidState { get; private set; }
    /// <summary>
    /// Unlike _raidState, this has a public setter, so a caller's change also changes
    /// IsExistReward's result.
    /// </summary>
    public RaidCloseReason _closeReason { get; set; }

    public int _raidDbId
    {
        get { return _raidRoomBrief.raidId; }
    }

    public string _raidName
    {
        get { return _raidRoomBrief.raidName; }
    }

    public bool _joined { get; private set; }

    public int _maxGuts
    {
        get { return _raidRoomBrief.maxGuts; }
    }

    public int _curGuts
    {
        get { return _raidRoomBrief.currGuts; }
    }

    public string _finderName
    {
        get { return _raidRoomBrief.finderName; }
    }

    public DateTime _startDateTime { get; private set; }
    public DateTime _endDateTime { get; private set; }
    public TimeSpan _durationTimeSpan { get; private set; }

    public int _attackCount
    {
        get { return _raidRoomBrief.turnCnt; }
    }

    public bool _hasRewards
    {
        get { return _raidRoomBrief.hasRewards; }
    }

    public long _accCoin
    {
        get { return _raidRoomBrief.coinCnt; }
    }

	public RaidRoomBrief2 _raidRoomBrief { get; private set; }

	public bool IsExistReward()
	{
        // True only for a room closed by the boss dying that the player joined with damage above
        // 0; e.g. a time-expired room or 0 damage gives false.
        return _raidState == RaidState.ClosedState && _closeReason == RaidCloseReason.BossDead && _joined == true && _damage > 0;
	}
}
