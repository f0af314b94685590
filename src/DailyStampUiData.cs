/// <summary>
/// Wraps the attendance calendar from which DailyStampUiCtrl.UpdateUi reads the rewards and the
/// attendance count.
/// </summary>
public class DailyStampUiData
{
	public Entity.AttendCalendar _attendCalendar;

	public DailyStampUiData( Entity.AttendCalendar attendCalendar )
	{
		_attendCalendar = attendCalendar;
	}
}
