/// <summary>
/// The thumbnail of a normal item, by its id (NormalItemDb). Its art is not in this program, so the
/// thumbnail is shown blank.
/// </summary>
public class NormalItemThumbUiCtrl : UiCtrl
{
	public void ActivateAndUpdateUi(int normalItemDbId)
	{
		Activate();
	}
}
