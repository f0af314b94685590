/// <summary>
/// The player that the logged-in account plays, as the client logic keeps it.
/// </summary>
public class Player
{
	// The country the player chose (world server); empty until chosen
	public string _countryCode { get; private set; }

	// The player's (leader's) name, chosen with the character; empty until chosen
	public string _name { get; private set; }

	// Whether the player's data has come from the server since the last login
	public bool _isInitialized { get; private set; }

	// The gacha's points, tickets and open tabs, as the server last told them (GachaScene); null until asked
	public Entity.GachaHomeInfo _gachaHomeInfo { get; private set; }

	// The exp, the leader card, the energy and its most, and the empire points, as the server reports them
	public int _exp { get; private set; }
	public int _leaderId { get; private set; }
	public int _curEnergy { get; private set; }
	public int _maxEnergy { get; private set; }
	public int _empirePoint { get; private set; }

	// A player who has not cleared a mission yet (no exp).
	public bool IsBeginner()
	{
		return _exp == 0;
	}

	public void ConsumeEnergy(int energy)
	{
		_curEnergy -= energy;
	}

	public void UpdateEnergy(int curEnergy, int maxEnergy)
	{
		_curEnergy = curEnergy;
		_maxEnergy = maxEnergy;
	}

	public void UpdateExp(int exp)
	{
		_exp = exp;
	}

	public LeaderInfoCvData GetLeaderInfoCvData()
	{
		LeaderInfoCvData leaderInfoCvData = new LeaderInfoCvData();
		leaderInfoCvData._name = _name;
		return leaderInfoCvData;
	}

	public void UpdateCountryCode(string countryCode)
	{
		_countryCode = countryCode;
	}

	public void UpdateName(string name)
	{
		_name = name;
	}

	public void UpdateInitialized(bool isInitialized)
	{
		_isInitialized = isInitialized;
	}

	public void UpdateGachaHomeInfo(Entity.GachaHomeInfo gachaHomeInfo)
	{
		_gachaHomeInfo = gachaHomeInfo;
	}

	/// <summary>
	/// What the top menu shows: the player's figures (the player's status, HomeScene), and the card
	/// count that the gacha info last told (0 before it).
	/// </summary>
	public TopMenuUiDataCv GetTopMenuUiCvData()
	{
		UserDataCv userDataCv = new UserDataCv(_name, _ec, _money, _curEnergy, _maxEnergy, _exp, _leaderId, _agitId, _costumeId);
		int curKaizinCardCount = _gachaHomeInfo != null ? _gachaHomeInfo.kaizinCardCount : 0;
		return new TopMenuUiDataCv(userDataCv, curKaizinCardCount);
	}

	// The player's EC (bought currency) and money, as the server last reported them
	public int _ec { get; private set; }
	// The players who started with this player's invite code (the invite screen)
	public int _invitedFriendCount { get; private set; }
	public int _money { get; private set; }

	/// <summary>
	/// The EC balance that the server confirms (after a purchase, a MyCard check, the bank list, EC spent).
	/// </summary>
	public void UpdateEc(int ec)
	{
		_ec = ec;
		_empirePoint = ec;
	}

	public void UpdateMoney(int money)
	{
		_money = money;
	}

	// The player's own kaizin type, battle energy, and the attack and defence that the costume and the
	// parts cards add to every battle (the battle rules read them)
	public KaizinType _kaizinType { get; private set; }
	public int _curBattleEnergy { get; private set; }
	public int _offensePower { get; private set; }
	public int _defensePower { get; private set; }

	public void UpdateBattleStatus(KaizinType kaizinType, int curBattleEnergy, int offensePower, int defensePower)
	{
		_kaizinType = kaizinType;
		_curBattleEnergy = curBattleEnergy;
		_offensePower = offensePower;
		_defensePower = defensePower;
	}

	/// <summary>
	/// The leader's type (LeaderDb), and the attack and defence of its costume and of the parts cards worn,
	/// as an opponent's deck counts them.
	/// </summary>
	public void UpdateBattlePowers(System.Collections.Generic.List<PartsCardDataCv> partsCardDataCvList)
	{
		LeaderDbData leaderDbData = LeaderDbMgr.Instance.GetLeaderDbData(_leaderId);
		LeaderDataCv leaderDataCv = GetLeaderDataCv();
		_kaizinType = (leaderDbData != null) ? leaderDbData.kaizinType : KaizinType.None;
		_offensePower = leaderDataCv._offensePower;
		_defensePower = leaderDataCv._defensePower;
		foreach (PartsCardDataCv partsCardDataCv in partsCardDataCvList)
		{
			if (partsCardDataCv._isEquipped)
			{
				_offensePower += partsCardDataCv.GetOffensePower();
				_defensePower += partsCardDataCv.GetDefensePower();
			}
		}
	}

	public int GetTotalOffensePower()
	{
		return _offensePower;
	}

	public int GetTotalDefensePower()
	{
		return _defensePower;
	}

	public void ConsumeBattleEnergy(int battleEnergy)
	{
		_curBattleEnergy = System.Math.Max(0, _curBattleEnergy - battleEnergy);
	}

	// The leader's costume and agit, and the month's attendance, as the server last reported them
	// with the player's status (HomeScene)
	public int _costumeId { get; private set; }
	public int _agitId { get; private set; }
	public Entity.AttendCalendar _attendCalendar { get; private set; }

	/// <summary>
	/// The player's status (HomeScene): the leader, the exp, the energy, the money, the EC and the
	/// attendance.
	/// </summary>
	public void UpdateStatus(Entity.PlayerStatus playerStatus)
	{
		_leaderId = playerStatus.leaderId;
		_name = playerStatus.name;
		_costumeId = playerStatus.costumeId;
		_agitId = playerStatus.agitId;
		_countryCode = playerStatus.countryCode;
		_exp = playerStatus.exp;
		_curEnergy = playerStatus.curEnergy;
		_maxEnergy = playerStatus.maxEnergy;
		_curBattleEnergy = playerStatus.curBattleEnergy;
		_money = playerStatus.money;
		_ec = playerStatus.ec;
		_empirePoint = playerStatus.ec;
		_attendCalendar = playerStatus.attendCalendar;
		_invitedFriendCount = playerStatus.invitedFriendCount;
	}

	/// <summary>
	/// The leader's powers are those of the costume that it wears (CostumeDb), 0 for one not in the
	/// table.
	/// </summary>
	public LeaderDataCv GetLeaderDataCv()
	{
		CostumeDbData costumeDbData = CostumeDbMgr.Instance.GetCostumeDbData(_costumeId, _leaderId);
		int offensePower = (costumeDbData != null) ? costumeDbData.offensePower : 0;
		int defensePower = (costumeDbData != null) ? costumeDbData.defensePower : 0;
		return new LeaderDataCv(_leaderId, _name, _exp, _costumeId, _agitId, offensePower, defensePower, _countryCode);
	}

}
