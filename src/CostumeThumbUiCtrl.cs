/// <summary>
/// The thumbnail of a costume as a leader wears it (CostumeDb). Its art is not in this program, so
/// the thumbnail is shown blank.
/// </summary>
public class CostumeThumbUiCtrl : UiCtrl
{
	public void ActivateAndUpdateUi(int costumeDbId, long leaderId)
	{
		Activate();
	}

	public void UpdateUi(CostumeDataCv costumeDataCv)
	{
	}
}
