using System.Collections.Generic;

/// <summary>
/// A support as the view shows it, with the helpers' hits.
/// </summary>
public class SupportActionCvData : AttackActionCvData
{
	public SupportActionCvData(SupportAction supportAction, int damage, int guts, List<FriendAttackActionCvData> friendAttackActionCvDataList)
		: base(supportAction, damage, guts)
	{
		_friendAttackActionCvDataList = friendAttackActionCvDataList;
	}

	public List<FriendAttackActionCvData> _friendAttackActionCvDataList { get; private set; }
}
