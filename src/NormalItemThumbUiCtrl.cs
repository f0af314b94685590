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

	// The card or item that a list row shows (its number and count do not change the thumbnail)
	public void UpdateUi(NormalItemCvData normalItemCvData)
	{
		ActivateAndUpdateUi(normalItemCvData._id);
	}
}
