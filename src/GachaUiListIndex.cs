/// <summary>
/// The gacha scene's tabs, in the order of GachaMenuUiCtrl's checkboxes (GachaSceneUiCtrl's menu indices).
/// </summary>
public enum GachaUiListIndex
{
	PremiumGachaUi = 0,
	KaizinTypeGachaUi = 1,
	EventGachaUi = 2,
	ConspiracyGachaUi = 3,
}
