using UnityEngine;

namespace GimmickSystem
{
	/// <summary>
	/// ミッションのレベルタイプ
	/// </summary>
	public enum MissionLevelType
	{
		/// <summary>
		/// Normal is fixed at 0, and Fever and Final follow as 1 and 2.
		/// </summary>
		Normal = 0,		// 通常
		Fever,			// フィーバー
		Final,			// 最終

		/// <summary>
		/// numOfTypes equals 3, the count of levels, and must remain last.
		/// </summary>
		numOfTypes,		// 終端要素
	}
}
