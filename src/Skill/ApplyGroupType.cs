namespace Skill {
	//=============================================================================
	/// <summary>
	/// スキルの戦闘効果適用条件 戦闘効果の種類.
	/// </summary>
	public enum ApplyGroupType {
		/// <summary>
		/// Implicit numbering makes Atk 0, Hp 1 and BuffRatio 2; add new groups only at the end.
		/// </summary>
		Atk                      ,   ///< 攻撃力に関する戦闘効果.
		Hp                       ,   ///< HPに関する戦闘効果.
		BuffRatio                ,   ///< バフの割合に関する戦闘効果.
	}
}
