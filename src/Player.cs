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

	// The player's EC (bought currency) and money, as the server last reported them
	public int _ec { get; private set; }
	public int _money { get; private set; }

	/// <summary>
	/// The EC balance that the server confirms (after a purchase, a MyCard check, the bank list).
	/// </summary>
	public void UpdateEc(int ec)
	{
		_ec = ec;
	}

	public void UpdateMoney(int money)
	{
		_money = money;
	}
}
