/// <summary>
/// The thumbnail of an agit (base), by its id (AgitDb). Its art is not in this program, so the
/// thumbnail is shown blank.
/// </summary>
public class AgitThumbUiCtrl : UiCtrl
{
	public void ActivateAndUpdateUi(int agitDbId)
	{
		Activate();
	}
}
