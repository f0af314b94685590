/// <summary>
/// Carries the achievement pop-up's options: whether to show the daily stamp panel, the data for
/// that panel, and a callback that runs when the pop-up closes.
/// </summary>
public class AchievementUiData : PopUpUiData
{
	public bool _activateOnlyDailyStampUi = false;
	public DailyStampUiData _dailyStampUiData;
	public CallbackType _endCb;

	public AchievementUiData( 
		UiId uiId
		, bool activateOnlyDailyStampUi = false
		, DailyStampUiData dailyStampUiData = null
		, CallbackType endCb = null
		)
		: base( uiId, false )
	{
		_activateOnlyDailyStampUi = activateOnlyDailyStampUi;
		_dailyStampUiData = dailyStampUiData;
		_endCb = endCb;
	}
}
