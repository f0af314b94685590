/// <summary>
/// The home screen's banner of the collection event, shown while that event runs.
/// </summary>
public class CollectionEventUiCtrl : UiCtrl
{
	public UILabel _eventLb = null;

	public void ActivateAndUpdateUi()
	{
		Activate();
		_eventLb.text = CapDbMgr.GetCap("collection_event_now");
	}
}
