namespace Skill {
	//=============================================================================
	/// <summary>
	/// スキルの発動条件の種類.
	/// </summary>
	public enum InvokeType {
		/// <summary>
		/// InvokeProb is 0; the HP conditions pair with OpType for their comparison.
		/// </summary>
		InvokeProb               ,   ///< 発動抽選スキル.
		AllHp                    ,   ///< 全体HPの条件.
		EnemyHp                  ,   ///< 敵HPの条件.
		SlotPattern              ,   ///< スロットの停止パターン.
	}
}
