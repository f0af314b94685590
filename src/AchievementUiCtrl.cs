/*
 * Shows the achievement pop-up, which reveals its daily stamp panel only when the activation data
 * asks for it. Closing, whether called directly or by the escape key, first shuts the stamp panel,
 * then runs the data's end callback, then closes the base pop-up.
 */
using UnityEngine;

public class AchievementUiCtrl : PopUpUiCtrl
{
	public DailyStampUiCtrl _dailyStampUiCtrl;

	private AchievementUiData _uiData;

	private void Awake()
	{
		AwakeUi( UiId.PopUpUi_AchievementUi );
	}
	
	public override void ActivateAndUpdateUi( PopUpUiData uiData, CallbackType deactivateCb )
	{
		base.ActivateAndUpdateUi( uiData, deactivateCb );

		_uiData = uiData as AchievementUiData;
		UpdateUi( uiData as AchievementUiData );
	}

	private void UpdateUi( AchievementUiData achievementUiData )
	{
		_dailyStampUiCtrl.gameObject.SetActive( false );

		if( achievementUiData._activateOnlyDailyStampUi )
		{
			_dailyStampUiCtrl.gameObject.SetActive( true );
			_dailyStampUiCtrl.UpdateUi( achievementUiData._dailyStampUiData);
		}
	}
	
	public override void Deactivate()
	{
		_dailyStampUiCtrl.Deactivate();
		// _uiData is null until the pop-up has been activated with data, so the end callback can
		// run only after that.
		if( _uiData != null && _uiData._endCb != null )
		{
			_uiData._endCb();
		}
		base.Deactivate();
	}

	// エスケープキー
	protected override void HandleEscapeKeyEvent()
	{
		base.HandleEscapeKeyEvent();
		Deactivate();
	}
}
