/*
 * Fills the break-down result pop-up with the title and one line per normal item stack received,
 * all joined into one label.
 */
using System.Text;
using Entity;

/// <summary>
/// The result of a break-down: a line an item, its name and how many came. A tap closes it.
/// </summary>
public class BreakDownResultPopUpUiCtrl : PopUpUiCtrl
{
	public UILabel _titleLb = null;
	public UILabel _itemListLb = null;

	void Awake()
	{
		AwakeUi(UiId.PopUpUi_BreakDownResultPopUpUi);
	}

	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);

		BreakDownResultPopUpUiData resultUiData = uiData as BreakDownResultPopUpUiData;
		_titleLb.text = CapDbMgr.GetCap("break_down_result");

		StringBuilder itemList = new StringBuilder();
		foreach (ItemStackChanged itemStackChanged in resultUiData._normalItemStacks)
		{
			NormalItemDbData normalItemDbData = NormalItemDbMgr.Instance.GetNormalItemDbData(itemStackChanged.itemId);
			// An item missing from NormalItemDb is shown by its numeric id instead of a name.
			string name = normalItemDbData != null ? CapDbMgr.GetCap(normalItemDbData.nameCapId) : itemStackChanged.itemId.ToString();
			// A newline goes before every line but the first, so the text has no leading or
			// trailing blank line.
			if (itemList.Length > 0)
			{
				itemList.Append("\n");
			}
			itemList.Append(CapDbMgr.GetCap("break_down_result_item", name, itemStackChanged.delta));
		}
		_itemListLb.text = itemList.ToString();
	}
}
