/// <summary>
/// Which list the inventory scene opens on.
/// </summary>
public class InventorySceneUiData : IUiData
{
	public UiId _initChildUiId { get; private set; }

	public InventorySceneUiData(UiId initChildUiId = UiId.Inventory_KaizinCardUi)
	{
		_initChildUiId = initChildUiId;
	}
}
