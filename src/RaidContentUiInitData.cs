/// <summary>
/// A raid room row's init data: the list that holds it (the mission's raid list pop-up or the raid scene's list).
/// </summary>
public class RaidContentUiInitData : IUiInitData
{
	public UiCtrl _parentUiCtrl { get; private set; }

	public RaidContentUiInitData(UiCtrl parentUiCtrl)
	{
		_parentUiCtrl = parentUiCtrl;
	}
}
