using UnityEngine;

namespace GimmickSystem
{
	/// <summary>
	/// スクリーンドアの状態.
	/// </summary>
	public enum ScreenDoorState
	{
		/// <summary>
		/// Default is 0, so an unset door reads as Default.
		/// </summary>
		Default,    // デフォルト.
		/// <summary>
		/// Close is 1.
		/// </summary>
		Close,      // 中央配置.
	}
}
