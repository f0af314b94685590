/// <summary>
/// A helper's hit as the view shows it.
/// </summary>
public class FriendAttackActionCvData : AttackActionCvData
{
	public FriendAttackActionCvData(FriendAttackAction friendAttackAction, int damage, int guts)
		: base(friendAttackAction, damage, guts)
	{
	}
}
