using System.Collections.Generic;
using Entity;

/// <summary>
/// What a break-down gave: the normal items and how many of each.
/// </summary>
public class BreakDownResultPopUpUiData : PopUpUiData
{
	public List<ItemStackChanged> _normalItemStacks = new List<ItemStackChanged>();

	public BreakDownResultPopUpUiData(List<ItemStackChanged> normalItemStacks)
		: base(UiId.PopUpUi_BreakDownResultPopUpUi)
	{
		if (normalItemStacks != null)
		{
			_normalItemStacks.AddRange(normalItemStacks);
		}
	}
}
