/// <summary>
/// The pre-registration form's pop-up; it carries no values.
/// </summary>
public class PreRegisterUiData : PopUpUiData
{
	public PreRegisterUiData() : base(UiId.PopUpUi_PreRegisterUi)
	{
	}
}
