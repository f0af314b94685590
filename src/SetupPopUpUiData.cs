/// <summary>
/// What the settings popup opens with: nothing but its id. The popup itself is not in this part of
/// the program.
/// </summary>
public class SetupPopUpUiData : PopUpUiData
{
	public SetupPopUpUiData()
		: base(UiId.PopUpUi_SetupPopUpUi, false)
	{
	}
}
