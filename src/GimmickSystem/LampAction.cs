using UnityEngine;

namespace GimmickSystem
{
	/// <summary>
	/// ランプのモードに応じた発光パターン.
	/// </summary>
	public enum LampAction
	{
        /// <summary>
        /// No explicit values are set, so the order fixes each number; Default is 0.
        /// </summary>
        Default,            // デフォルト発光.
		ReelStart,          // リール回転開始

		TwoMatch,           // 2マッチ

		ThreeMatchReplay,   // 3マッチ　リプレイ
		ThreeMatchBar,      // 3マッチ　バー
		ThreeMatchCherry,   // 3マッチ　さくらんぼ
		ThreeMatchBell,     // 3マッチ　ベル
		ThreeMatchSeven,    // 3マッチ　セブン
		ThreeMatchWatermelon,// 3マッチ　スイカ

		SignSmall,          // サイン　小
		SignBattle,         // サイン　戦略
		SignBig,            // サイン　大

        /// <summary>
        /// Draw is 12, after the three 3-match and sign groups.
        /// </summary>
        Draw,               // ボーナスゲーム

        MaximumMode,        // マキシマム
        MissionStart,       // ミッション開始
        MissionClear,       // ミッションクリア
        BattleStart,        // ボスバトル開始
        BattleEnd,          // ボスバトル終了

		/// <summary>
		/// numOfTypes is 18, the count of actions before it; it must stay last so it keeps giving
		/// that count.
		/// </summary>
		numOfTypes,			// 終端要素.
	}
}
