namespace Skill {
	//=============================================================================
	/// <summary>
	/// スキルの戦闘効果適用条件のバフDebuffType.
	/// </summary>
	public enum BuffType {
		/// <summary>
		/// Buff is 0, so an unset type counts as a buff.
		/// </summary>
		Buff                     ,   ///< Buff.
		Debuff                   ,   ///< Debuff.
	}
}
