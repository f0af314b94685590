using System.Collections.Generic;

namespace Entity
{
	/// <summary>
	/// The raid boss met: its enemy, level, hp, attack and raid battle, with the player's changes and the helpers.
	/// </summary>
	public class BeginRailBattleResult
	{
		public UnifiedChanged uc;
		public int enemyId;
		public float lv;
		public long hp;
		public long maxHp;
		public long atk;
		public int railBattleId;
		public List<BattlePlayer> helpers;
	}
}
