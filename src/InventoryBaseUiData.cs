/// <summary>
/// What the inventory scene gives the list screen that it opens: itself, where sales and locks go.
/// </summary>
public class InventoryBaseUiData : IUiData
{
	public UiCtrl _ownerCtrl { get; private set; }

	public InventoryBaseUiData(UiCtrl ownerCtrl)
	{
		_ownerCtrl = ownerCtrl;
	}
}
