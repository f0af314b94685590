/*
 * Init keeps the SortUiInitData and clears the choice, so Init must run before
 * ActivateAndUpdateUi, which reads its entries. Each row is given this list and its index, so a
 * row's click comes back to HandleClickContentsUi.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A screen's sort list: one button an order (SortContentsUiCtrl). The chosen one is marked; choosing
/// another sends the screen (_eventReceiver) the init data's method by name.
/// </summary>
public class SortUiCtrl : UiCtrl
{
	public PrefabLoader _contentsUiPl = null;
	public GameObject _eventReceiver = null;
	public UILabel _selectedLb = null;

	private SortUiInitData _initData = null;
	private List<GameObject> _contentsUiList = new List<GameObject>();
	/// <summary>
	/// -1 means no entry is chosen; GetSelectedContentsUiData then returns null and the label stays
	/// empty.
	/// </summary>
	private int _selectedIndex = -1;

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);

		_initData = initData as SortUiInitData;
		_selectedIndex = -1;
	}

	public void ActivateAndUpdateUi(int selectedIndex)
	{
		Activate();

		_selectedIndex = selectedIndex;
		_contentsUiPl.GetGoList(_initData._contentsUiDataList.Count, _contentsUiList);
		for (int i = 0; i < _contentsUiList.Count; i++)
		{
			SortContentsUiCtrl sortContentsUiCtrl = _contentsUiList[i].GetComponent<SortContentsUiCtrl>();
			sortContentsUiCtrl.ActivateAndUpdateUi(this, i, _initData._contentsUiDataList[i], i == _selectedIndex);
		}
		UpdateSelectedLb();
	}

	/// <summary>
	/// The chosen entry, null before one is.
	/// </summary>
	public ButtonContentsUiData GetSelectedContentsUiData()
	{
		if (_initData == null || _selectedIndex < 0 || _selectedIndex >= _initData._contentsUiDataList.Count)
		{
			return null;
		}
		return _initData._contentsUiDataList[_selectedIndex];
	}

	public void HandleClickContentsUi(int index)
	{
		// Choosing the already chosen entry does nothing: no sound, no mark change and no message
		// to the screen.
		if (index == _selectedIndex)
		{
			return;
		}

		ClientViewConst._soundMgrCtrl.OneShotPlay("system_button");
		_selectedIndex = index;
		for (int i = 0; i < _contentsUiList.Count; i++)
		{
			_contentsUiList[i].GetComponent<SortContentsUiCtrl>().SetSelected(i == _selectedIndex);
		}
		UpdateSelectedLb();
		// Sent last, after the marks and label are updated, so a receiver that reads
		// GetSelectedContentsUiData sees the new choice.
		_eventReceiver.SendMessage(_initData._callbackMethodName);
	}

	private void UpdateSelectedLb()
	{
		ButtonContentsUiData uiData = GetSelectedContentsUiData();
		_selectedLb.text = uiData == null ? "" : CapDbMgr.GetCap(uiData._capIdOrCap);
	}
}
