namespace Skill {
	//=============================================================================
	/// <summary>
	/// スキルの発動条件の演算子.
	/// </summary>
	public enum OpType {
		/// <summary>
		/// Lower and Upper include the bound itself: at or below, and at or above.
		/// </summary>
		Lower                    ,   ///< 以下.
		Equal                    ,   ///< 等しい.
		Upper                    ,   ///< 以上.
	}
}
