/// <summary>
/// The thumbnail of a kaizin card, by its id (KaizinCardDb). Its art is not in this program, so the
/// thumbnail is shown blank.
/// </summary>
public class KaizinCardThumbUiCtrl : UiCtrl
{
	public void ActivateAndUpdateUi(int kaizinCardDbId)
	{
		Activate();
	}
}
