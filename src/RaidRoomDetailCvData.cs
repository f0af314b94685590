/*
 * Wraps a server RaidRoomStatus for a raid room detail view. The constructor converts the
 * timestamps and duration once and turns the positional card count lists into per-rarity
 * dictionaries, while name, coin, spin and triple-critical values are read from the status on each
 * access. GetRaidBattleCvData packs these into a RaidBattleCvData snapshot.
 */
using System;
using System.Collections.Generic;

using Entity;

public class RaidRoomDetailCvData
{
	public RaidRoomDetailCvData(RaidRoomStatus raidRoomStatus)
	{
		_raidRoomStatus = raidRoomStatus;

		_startDateTime = CommonFunc.ConvertServerTimeStampToDateTime(raidRoomStatus.ctime);
		_endDateTime = CommonFunc.ConvertServerTimeStampToDateTime(raidRoomStatus.etime);
		// Duration is in milliseconds, e.g. 90000 becomes 1.5 minutes.
		_durationTimeSpan = TimeSpan.FromMilliseconds(raidRoomStatus.duration);

		_kaizinCardCountDic = new Dictionary<RarityType, int>();

		for ( int i = 0; i < _raidRoomStatus.kaizinCardCnts.Count; ++i )
		{
			// List position decides the rarity: index i maps through GetRarityType(i), and two
			// indexes mapping to one rarity would make Add throw.
			RarityType rarityType = ClientCommonFunc.GetRarityType(i);
			int kaizinCardCount = _raidRoomStatus.kaizinCardCnts[i];

			_kaizinCardCountDic.Add( rarityType, kaizinCardCount );
		}

		_partsCardCountDic = new Dictionary<RarityType, int>();

		for ( int i = 0; i < _raidRoomStatus.partsCardCnts.Count; ++i )
		{
			RarityType rarityType = ClientCommonFunc.GetRarityType(i);
			int partsCardCount = _raidRoomStatus.partsCardCnts[i];

			_partsCardCountDic.Add( rarityType, partsCardCount );
		}
    }
    public string _raidName
    {
        get { return _raidRoomStatus.raidName; }
    }

    public DateTime _startDateTime { get; private set; }
    public DateTime _endDateTime { get; private set; }
    public TimeSpan _durationTimeSpan { get; private set; }

    public long _accCoin
    {
        get { return _raidRoomStatus.coinCnt; }
    }

    public Dictionary<RarityType, int> _kaizinCardCountDic { get; private set; }
    public Dictionary<RarityType, int> _partsCardCountDic { get; private set; }

    public int _spinCount
    {
        get { return _raidRoomStatus.turnCnt; }
    }

    public int _threeCriticalCount
    {
        get { return _raidRoomStatus.tripleCritCnt; }
    }

    public RaidRoomStatus _raidRoomStatus { get; private set; }

	public RaidBattleCvData GetRaidBattleCvData()
	{
		// Any count above 0 gives true, e.g. 3 gives true and 0 false.
		bool hasOccuredThreeCritical = _threeCriticalCount > 0;

		RaidBattleCvData cvData = new RaidBattleCvData( _accCoin,
														_kaizinCardCountDic,
														_partsCardCountDic,
														_spinCount,
														hasOccuredThreeCritical );

		return cvData;
	}
}
