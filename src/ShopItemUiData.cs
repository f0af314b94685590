/// <summary>
/// Which view the item shop opens on.
/// </summary>
public class ShopItemUiData : IUiData
{
	public ShopItemCategoryView _shopItemCategoryView { get; private set; }

	public ShopItemUiData(ShopItemCategoryView shopItemCategoryView)
	{
		_shopItemCategoryView = shopItemCategoryView;
	}
}
