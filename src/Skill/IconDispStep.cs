namespace Skill {
	//=============================================================================
	/// <summary>
	/// スキルのバフアイコン表示の進行度.
	/// </summary>
	public enum IconDispStep {
		/// <summary>
		/// None is 0, the default step before any icon is shown.
		/// </summary>
		None                     ,   ///< 何もなし.
		DispIcon                 ,   ///< アイコン表示する.
	}
}
