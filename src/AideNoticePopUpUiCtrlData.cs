/// <summary>
/// The aide notice pop-up's data; the pop-up manager holds it back while a scene event runs.
/// </summary>
public class AideNoticePopUpUiCtrlData : PopUpUiData
{
	public AideNoticePopUpUiCtrlData() : base(UiId.PopUpUi_AideNoticePopUpUi)
	{
	}
}
