using UnityEngine;

/// <summary>
/// One button of a sort list (SortUiCtrl): its caption, and a mark when it is the chosen order.
/// </summary>
public class SortContentsUiCtrl : UiCtrl
{
	public UILabel _btNameLb = null;
	public GameObject _selectedGo = null;

	private SortUiCtrl _sortUiCtrl = null;
	private int _index = 0;

	public void ActivateAndUpdateUi(SortUiCtrl sortUiCtrl, int index, ButtonContentsUiData uiData, bool isSelected)
	{
		Activate();

		_sortUiCtrl = sortUiCtrl;
		_index = index;
		_btNameLb.text = uiData._isCapId ? CapDbMgr.GetCap(uiData._capIdOrCap) : uiData._capIdOrCap;
		SetSelected(isSelected);
	}

	public void SetSelected(bool isSelected)
	{
		NGUITools.SetActive(_selectedGo, isSelected);
	}

	void OnClick()
	{
		_sortUiCtrl.HandleClickContentsUi(_index);
	}
}
