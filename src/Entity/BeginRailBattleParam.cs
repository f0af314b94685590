namespace Entity
{
	/// <summary>
	/// The start of a battle against a raid boss met in a mission (/players/{0}/railBattle/begin): the helpers to bring
	/// and the mission's conquest value.
	/// </summary>
	public class BeginRailBattleParam
	{
		public int helperCnt;
		public int conquestValue;
	}
}
