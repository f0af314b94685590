/// <summary>
/// What one spin of a mission gives: money, exp and conquest value, and an ACD battle's coins.
/// </summary>
public class MissionRewardData
{
	public int _missionId;
	public int _money;
	public int _exp;
	public int _conquestValue;
	public long _cmResultCoin;
	public long _cmPaneltyCoin;

	public void Reset()
	{
		_money = 0;
		_exp = 0;
		_conquestValue = 0;
		_cmResultCoin = 0;
		_cmPaneltyCoin = 0;
	}
}
