/// <summary>
/// The thumbnail of a parts card, by its id (PartsCardDb). Its art is not in this program, so the
/// thumbnail is shown blank.
/// </summary>
public class PartsCardThumbUiCtrl : UiCtrl
{
	public void ActivateAndUpdateUi(int partsCardDbId)
	{
		Activate();
	}
}
