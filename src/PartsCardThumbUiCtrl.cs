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

	// The card or item that a list row shows (its number and count do not change the thumbnail)
	public void UpdateUi(PartsCardDataCv partsCardDataCv)
	{
		ActivateAndUpdateUi(partsCardDataCv._id);
	}
}
