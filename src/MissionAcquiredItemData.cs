/*
 * Tracks what a mission has earned so far: coin held as a SecureLong, kaizin and parts card ids,
 * and a count per DNA code. Init seeds the coin from a save or from the mission database. Battle
 * rewards, maximum-mode data and direct coin changes then add to it, and every coin change first
 * copies the old value into _prevCoin. Reset clears everything except the mission id.
 * MaximumModeAcquiredItemData is a separate holder with its own card lists and coin, emptied by
 * its Reset.
 */
using System.Collections.Generic;
using SecureTypeForUnity;

/// <summary>
/// ミッションによって獲得した(またはしている)アイテムデータ
/// </summary>
public class MissionAcquiredItemData
{
	/// <summary>
	/// Coin before the latest change. It is set by both apply methods, AddCoin and ConsumeCoin, and
	/// Reset sets it to 0.
	/// </summary>
	public SecureLong _prevCoin { get; private set; }

	/// <summary>
	/// Used for database lookups in GetCalcedMoneyFromCoin and GetRewardExp. Reset leaves it as is.
	/// </summary>
	int _missionId;

	SecureLong _coin = 0; // mission report (allready considered hard mode)
	public List<SecureInt> _kaizinCardIdList = new List<SecureInt>(); // id here will be dbID
	public List<SecureInt> _partsCardIdList = new List<SecureInt>();
	/// <summary>
	/// Maps a DNA code database id to how many times it has been acquired.
	/// </summary>
	public Dictionary<int,int> _dnaCodeCountDic = new Dictionary<int, int>();

	/// <summary>
	/// 初期化
	/// </summary>
	public void Init( int missionId, InGameSaveData inGameSaveData = null )
	{
		_missionId = missionId;

		// A resumed mission restores coins, cards and DNA codes from the save; the mission database is
		// consulted only for a fresh start.
		if( inGameSaveData != null )
		{
			// Card and DNA lists that are null in the save are skipped; present ones are appended
			// to the current lists.
			_coin = inGameSaveData._coin;

			if( inGameSaveData._kaizinCardIdList != null )
			{
				foreach( int kaizinCardId in inGameSaveData._kaizinCardIdList )
				{
					_kaizinCardIdList.Add( kaizinCardId );
				}
			}

			if( inGameSaveData._partsCardIdList != null )
			{
				foreach( int partsCardId in inGameSaveData._partsCardIdList )
				{
					_partsCardIdList.Add( partsCardId );
				}
			}

			if( inGameSaveData._dnaCodeDbIdList != null )
			{
				foreach( int dnaCodeDbId in inGameSaveData._dnaCodeDbIdList )
				{
					// The save keeps one entry per acquisition, so repeated ids become counts: [5,
					// 5, 7] becomes {5: 2, 7: 1}.
					AddDnaCode( dnaCodeDbId );
				}
			}
		}
		else
		{
			MissionDbData missionDbData = MissionDbMgr.Instance.GetMissionDbData( missionId );

			// During the tutorial, four listed mission ids get fixed starting coin and every other
			// mission uses reqCoin. Outside the tutorial reqCoin is always used.
			bool isTutorial = ClCvCommonInterface._sceneEvtUiCtrl.IsDoingTutorial();
			if( isTutorial )
			{
				switch( missionId )
				{
				// empear_corporation_01
				case 1101001:
				{
					_coin = 10; // internal coin
				}
				break;

				// empear_corporation_02
				case 1101002:
				{
					_coin = 12; // internal coin
				}
				break;

				// empear_corporation_03
				case 1101003:
				{
					_coin = 13; // internal coin
				}
				break;

				// empear_corporation_04
				case 1101004:
				{
					_coin = 12; // internal coin
				}
				break;

				default:
				{
					_coin = missionDbData.reqCoin; // internal coin
				}
				break;
				}
			}
			else
			{
				_coin = missionDbData.reqCoin; // internal coin
			}
		}
	}

	/// <summary>
	/// 戦闘後の報酬を適用する
	/// </summary>
	public void ApplyBattleRewardData( BattleRewardData battleRewardData )
	{
		// Negative totals are raised to 0, while _prevCoin keeps the old value. For example, 20
		// plus a reward of -50 gives 0 and _prevCoin 20.
		_prevCoin = _coin;
		_coin += battleRewardData._coin;

		// ここの主力カードを合わせる時間のため、ムダにマイナス値でアニメーションすることを回避
		if( _coin < 0 )
		{
			_coin = 0;
		}

		List<SecureInt> kaizinCardIdList = new List<SecureInt>();
		battleRewardData.GetKaizinCardIdList( kaizinCardIdList );
		_kaizinCardIdList.AddRange( kaizinCardIdList );

		List<SecureInt> partsCardIdList = new List<SecureInt>();
		battleRewardData.GetPartsCardIdList( partsCardIdList );
		_partsCardIdList.AddRange( partsCardIdList );
	}

	/// <summary>
	/// Adds another data set's coin and both card lists to this one. Unlike ApplyBattleRewardData,
	/// the sum is not clamped at 0.
	/// </summary>
	public void ApplyMaximumModeAcquiredItemData( MissionAcquiredItemData maximumModeAcquiredItemData )
	{
		long maxModifiedCoin = maximumModeAcquiredItemData.GetCoin();

		_prevCoin = _coin;
		_coin += maxModifiedCoin;

		List<SecureInt> kaizinCardIdList = new List<SecureInt>();
		maximumModeAcquiredItemData.GetKaizinCardIdList( kaizinCardIdList );
		AddKaizinCardList( kaizinCardIdList );

		List<SecureInt> partsCardIdList = new List<SecureInt>();
		maximumModeAcquiredItemData.GetPartsCardIdList( partsCardIdList );
		AddPartsCardList( partsCardIdList );
	}

	public SecureLong GetCoin()
	{
		return _coin;
	}

	/// <summary>
	/// カネを計算したコインを取得する
	/// </summary>
	/// <returns>カネを計算したコイン.</returns>
	public long GetCalcedMoneyFromCoin( int missionLv )
	{
		// Coin times the mission's exchange rate for the given level; for example, coin 12 at rate
		// 5 returns 60.
		MissionDbData missionDbData = MissionDbMgr.Instance.GetMissionDbData( _missionId );
		int exchangeRate = missionDbData.GetCalcExchangeRate( missionLv );
		SecureLong calcedCoin = _coin * exchangeRate;
		return calcedCoin;
	}

	/// <summary>
	/// コインを加算する
	/// </summary>
	public void AddCoin( SecureLong coin )
	{
		// Adds without clamping, so a negative amount can leave a negative total.
		_prevCoin = _coin;
		_coin += coin;
	}

	/// <summary>
	/// コインを減算する
	/// </summary>
	public void ConsumeCoin( SecureLong coin )
	{
		// Subtracts and clamps at 0; consuming 30 from 20 leaves 0 with _prevCoin 20.
		_prevCoin = _coin;
		_coin -= coin;

		if( _coin < 0 )
		{
			_coin = 0;
		}
	}

	public int GetKaizinCardCount()
	{
		return _kaizinCardIdList.Count;
	}

	/// <summary>
	/// Appends, without clearing, to the caller's list. Its overload below appends the SecureInt
	/// ids themselves.
	/// </summary>
	public void GetKaizinCardIdList( List<int> kaizinCardIdList )
	{
		foreach( int kaizinCardId in _kaizinCardIdList )
		{
			kaizinCardIdList.Add( kaizinCardId );
		}
	}

	public void GetKaizinCardIdList( List<SecureInt> kaizinCardIdList )
	{
		kaizinCardIdList.AddRange( _kaizinCardIdList );
	}

	public void AddKaizinCard( SecureInt kaizinCardId )
	{
		_kaizinCardIdList.Add( kaizinCardId );
	}

	public void AddKaizinCardList( List<SecureInt> kaizinCardIdList )
	{
		_kaizinCardIdList.AddRange( kaizinCardIdList );
	}

	public int GetPartsCardCount()
	{
		return _partsCardIdList.Count;
	}

	/// <summary>
	/// Appends, without clearing, to the caller's list, converting each SecureInt to int.
	/// </summary>
	public void GetPartsCardIdList( List<int> partsCardIdList )
	{
		foreach( SecureInt partsCardId in _partsCardIdList )
		{
			partsCardIdList.Add( partsCardId );
		}
	}

	public void GetPartsCardIdList( List<SecureInt> partsCardIdList )
	{
		partsCardIdList.AddRange( _partsCardIdList );
	}

	public void AddPartsCard( SecureInt partsCardId )
	{
		_partsCardIdList.Add( partsCardId );
	}

	public void AddPartsCardList( List<SecureInt> partsCardIdList )
	{
		_partsCardIdList.AddRange( partsCardIdList );
	}

	public void AddDnaCode( int dnaCodeDbId )
	{
		// The first acquisition of an id stores 1, and each later one adds 1.
		if( _dnaCodeCountDic.ContainsKey(dnaCodeDbId) )
		{
			int count = _dnaCodeCountDic[ dnaCodeDbId ];
			++count;

			_dnaCodeCountDic[ dnaCodeDbId ] = count;
		}
		else
		{
			_dnaCodeCountDic.Add( dnaCodeDbId, 1 );
		}
	}

	public SecureInt GetRewardExp()
	{
		// Experience comes from the mission database, not from anything stored here.
		MissionDbData missionDbData = MissionDbMgr.Instance.GetMissionDbData( _missionId );
		return missionDbData.rewardExp;
	}

	/// <summary>
	/// ミッションのIDを取得する
	/// </summary>
	public int GetMissionId()
	{
		return _missionId;
	}

	/// <summary>
	/// データをすべてクリアする
	/// </summary>
	public void Reset()
	{
		// Clears coin, previous coin, both card lists and the DNA counts; _missionId is kept.
		_prevCoin = 0;
		_coin = 0;
		_kaizinCardIdList.Clear();
		_partsCardIdList.Clear();
		_dnaCodeCountDic.Clear();
	}
}

/// <summary>
/// マキシマムモードの獲得アイテムデータ
/// </summary>
public class MaximumModeAcquiredItemData
{
	public List<CardDataCv> _kaizinCardIdList = new List<CardDataCv>();
	public List<CardDataCv> _partsCardIdList = new List<CardDataCv>();
	public SecureLong _coin = 0;

	/// <summary>
	/// データをすべてクリアする
	/// </summary>
	public void Reset()
	{
		_kaizinCardIdList.Clear();
		_partsCardIdList.Clear();
		_coin = 0;
	}
}
