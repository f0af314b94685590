/*
 * Defines client-side views of strike and PvP opponents: a summary built from init data, explicit
 * values or a SimpleBattlePlayer, a detailed view from a BattlePlayer with its card lists, a
 * slot-to-card pair and a DNA PvP battle result. Server kaizin type ints are cast straight to
 * KaizinType.
 */
using System.Collections.Generic;

using Entity;

/// <summary>
/// Input for the first StrikeTargetDataCv constructor, which reads only the name and level.
/// </summary>
public class StrikeTargetInitData
{
	public long _leaderId;
	public string _name;
	public int _lv;
	public List<KaizinCardInitData> _kaizinCardInitDataList;
}

public class StrikeTargetDataCv
{
	public string _name;
	public long _playerId;
	public KaizinType _kaizinType;
	public int _lv;
	public int _curFriendCount;
	public int _maxFriendCount;
	public int _costumeDbId;
	public int _agitId;
	public List<int> _kaizinCardDbIdList;
	public string _countryCode;

	/// <summary>
	/// All other fields keep defaults, so the card id list is null and player id 0.
	/// </summary>
	public StrikeTargetDataCv(StrikeTargetInitData strikeTargetInitData)
	{
		_name = strikeTargetInitData._name;
		_lv = strikeTargetInitData._lv;
	}

	public StrikeTargetDataCv(long playerId, string name, int lv, int kaizinType, int costumeDbId, int agitId,
		List<int> kaizinCardList, string countryCode)
	{
		_name = name;
		_playerId = playerId;
		_kaizinType = (KaizinType) kaizinType;
		_lv = lv;
		// This path has no friend counts and sets both to 0.
		_curFriendCount = 0;
		_maxFriendCount = 0;
		_costumeDbId = costumeDbId;
		_agitId = agitId;
		_kaizinCardDbIdList = new List<int>();
		// Copies card ids into a new list; a null list throws.
		_kaizinCardDbIdList.AddRange(kaizinCardList);
		_countryCode = countryCode;
	}

	public StrikeTargetDataCv(SimpleBattlePlayer simpleBattlePlayer)
	{
		_name = simpleBattlePlayer.name;
		_playerId = simpleBattlePlayer.playerId;
		_kaizinType = (KaizinType) simpleBattlePlayer.kaizinType;
		_lv = simpleBattlePlayer.lv;
		// Only this constructor fills friend counts from server data.
		_curFriendCount = simpleBattlePlayer.friendCnt;
		_maxFriendCount = simpleBattlePlayer.maxFriendCnt;
		_costumeDbId = simpleBattlePlayer.costumeId;
		_agitId = simpleBattlePlayer.agitId;
		_kaizinCardDbIdList = new List<int>();
		// The player's leader cards supply the card id list.
		_kaizinCardDbIdList.AddRange(simpleBattlePlayer.leaderCards);
		_countryCode = simpleBattlePlayer.countryCode;
	}
}

public class PvpTargetDetailData
{
	public string _name;
	public long _playerId;
	public KaizinType _kaizinType;
	public int _lv;
	public int _rank;
	public int _offensePower;
	public int _defensePower;
	public int _agitDbId;
	public int _costumeId;
	public string _countryCode;
	public List<KaizinCard> _kaizinCardList;
	public List<PartsCard> _partsCardList;

	public PvpTargetDetailData(BattlePlayer battlePlayer)
	{
		_name = battlePlayer.name;
		_playerId = battlePlayer.playerId;
		_kaizinType = (KaizinType) battlePlayer.kaizinType;
		_lv = battlePlayer.lv;
		// Rank is taken from the player's strike rank.
		_rank = battlePlayer.strikeRank;
		_offensePower = battlePlayer.ofsPower;
		_defensePower = battlePlayer.dfsPower;
		_agitDbId = battlePlayer.agitId;
		_costumeId = battlePlayer.costumeId;
		_kaizinCardList = new List<KaizinCard>();
		// Null entries are dropped, so positions shift: cards [A, null, B] give [A, B], losing B's
		// original index.
		for (int i = 0; i < battlePlayer.kaizinCards.Count; i++)
		{
			KaizinCard kaizinCard = battlePlayer.kaizinCards[i];
			if (kaizinCard != null)
			{
				_kaizinCardList.Add(kaizinCard);
			}
		}

		_partsCardList = new List<PartsCard>();
		for (int i = 0; i < battlePlayer.partsCards.Count; i++)
		{
			PartsCard partsCard = battlePlayer.partsCards[i];
			if (partsCard != null)
			{
				_partsCardList.Add(partsCard);
			}
		}

		_countryCode = battlePlayer.countryCode;
	}
}

/// <summary>
/// Links a slot index to a kaizin card id; as a struct it is copied on assignment.
/// </summary>
public struct StrikeTargetKaizinCardDataCv
{
	public int _slotIndex;
	public long _kaizinCardId;

	public StrikeTargetKaizinCardDataCv(int slotIndex, long kaizinCardId)
	{
		_slotIndex = slotIndex;
		_kaizinCardId = kaizinCardId;
	}
}

/// <summary>
/// Result of a DNA PvP battle, storing outcome, DNA set and code ids, opponent name, the kaizin
/// card and completion flag as given.
/// </summary>
public class DnaPvpBattleResultDataCv
{
	public BattleResultType _battleResult;
	public int _dnaSetDbId;
	public int _dnaCodeDbId;
	public string _targetName;
	public KaizinCardDataCv _kaizinCardDataCv;
	public bool _isDnaCodeComplete;

	public DnaPvpBattleResultDataCv( BattleResultType battleResult,
	                                 int dnaSetDbId,
	                                 int dnaCodeDbId,
	                                 string targetName,
	                                 KaizinCardDataCv kaizinCardDataCv,
	                                 bool isDnaCodeComplete)
	{
		_battleResult = battleResult;
		_dnaSetDbId = dnaSetDbId;
		_dnaCodeDbId = dnaCodeDbId;
		_targetName = targetName;
		_kaizinCardDataCv = kaizinCardDataCv;
		_isDnaCodeComplete = isDnaCodeComplete;
	}
}
