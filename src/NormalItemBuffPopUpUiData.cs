/// <summary>
/// The pop-up of the buff items held (for missions and battles).
/// </summary>
public class NormalItemBuffPopUpUiData : PopUpUiData
{
	public Entity.ItemActivityStatus _itemActivityStatus;

	public NormalItemBuffPopUpUiData(Entity.ItemActivityStatus itemActivityStatus)
		: base(UiId.PopUpUi_NormalItemBuffPopUpUi)
	{
		_itemActivityStatus = itemActivityStatus;
	}
}
