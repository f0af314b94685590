using UnityEngine;

/// <summary>
/// One button of the buttons pop-up. A touch tells the pop-up the button's index.
/// </summary>
public class ButtonContentsUiCtrl : UiCtrl
{
	public UILabel _btNameLb = null;

	private ButtonContentsUiInitData _initData = null;
	private int _index = 0;

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);

		_initData = initData as ButtonContentsUiInitData;
	}

	public void ActivateAndUpdateUi(int index)
	{
		Activate();

		_index = index;
		ButtonContentsUiData uiData = _initData._uiData;
		_btNameLb.text = uiData._isCapId ? CapDbMgr.GetCap(uiData._capIdOrCap) : uiData._capIdOrCap;
	}

	void OnClick()
	{
		_initData._ownerUiCtrl.BtClickCb(_index);
	}
}
