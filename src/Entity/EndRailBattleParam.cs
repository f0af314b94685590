namespace Entity
{
	/// <summary>
	/// The end of a battle against a raid boss met in a mission (/players/{0}/railBattle/end): the damage, the boss's
	/// hp left and the turns.
	/// </summary>
	public class EndRailBattleParam
	{
		public int dmg;
		public int hp;
		public int turns;
	}
}
