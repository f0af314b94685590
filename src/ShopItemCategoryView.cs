/// <summary>
/// The item shop's views.
/// </summary>
public enum ShopItemCategoryView
{
	RecommandView,
	PotionView,
}
