/// <summary>
/// What the mission-select scene opens on: its list (AreaSelectUi, or MissionSelectUi with the stage's id).
/// </summary>
public class MissionSelectSceneUiData : IUiData
{
	public UiId _initChildUiId;
	public int _id;

	public MissionSelectSceneUiData(UiId initChildUiId, int id)
	{
		_initChildUiId = initChildUiId;
		_id = id;
	}
}
