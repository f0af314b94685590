/*
 * One day's slot in the stamp grid. DailyStampUiCtrl sets its parts directly.
 */
using UnityEngine;

public class DailyStampThumbUiCtrl : UiCtrl
{
	// 日付
	public UILabel _dayLb;
	// ごほうびアイコン
	public UITexture _rewardIconTx;
	// 受け取り済みスタンプ
	public UISprite _stampSp;
	// アイコンの枠
	public UISprite _iconBorderSp;

	public void UpdateUi()
	{
	}
}
