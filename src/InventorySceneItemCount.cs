/// <summary>
/// The normal items' counts as the inventory scene answers them (MissionScene asks for the energy potion's,
/// item 1); the counts are kept by NormalItemMgr.
/// </summary>
public static class InventorySceneItemCount
{
	public static int GetItemCount(this InventoryScene inventoryScene, long itemId)
	{
		return inventoryScene._clientLogic._normalItemMgr.GetItemCount(itemId);
	}
}
