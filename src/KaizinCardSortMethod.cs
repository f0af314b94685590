/// <summary>
/// The orders that the kaizin-card inventory sorts by (SortUiCtrl, InventoryKaizinCardUiCtrl.Sort).
/// </summary>
public enum KaizinCardSortMethod
{
	AcquireTime,
	KaizinType,
	LvDesOrder,
	LvAscOrder,
	RarityDesOrder,
	RarityAscOrder,
	OffenseDesOrder,
	GutsAscOrder,
	CostDesOrder,
	Lock,
	BuffActionType,
}
