/// <summary>
/// The detail popup of a parts card, by its id (PartsCardDb).
/// </summary>
public class PartsCardDetailInfoUiData : PopUpUiData
{
	public int _partsCardDbId;

	public PartsCardDetailInfoUiData(UiId uiId, int partsCardDbId)
		: base(uiId)
	{
		_partsCardDbId = partsCardDbId;
	}
}
