/*
 * Back button that asks its stamp panel to close, and does nothing when no panel is assigned.
 */
using UnityEngine;

public class DailyStampUi_BackBtCtrl : UiCtrl
{
	public DailyStampUiCtrl _dailyStampUiCtrl;

	/// <summary>
	/// 戻るボタンが押された時の処理
	/// </summary>
	private void OnClick()
	{
		if( _dailyStampUiCtrl )
		{
			_dailyStampUiCtrl.HandleCloseBt();
		}
	}
}
