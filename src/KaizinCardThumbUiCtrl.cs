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

	// The card or item that a list row shows (its number and count do not change the thumbnail)
	public void UpdateUi(KaizinCardDataCv kaizinCardDataCv)
	{
		ActivateAndUpdateUi(kaizinCardDataCv._id);
	}
}
