namespace Skill {
	//=============================================================================
	/// <summary>
	/// スキルの戦闘効果適用条件 戦闘効果の適用対象.
	/// </summary>
	public enum ApplyTarget {
		/// <summary>
		/// MySelf is 0, so an unset target means the skill's own holder.
		/// </summary>
		MySelf                   ,   ///< 自分.
		Enemy                    ,   ///< 敵.
		Ally                     ,   ///< 味方.
	}
}
