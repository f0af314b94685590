using UnityEngine;

/// <summary>
/// One row of the server select pop-up: the server's name, marked when it is the one picked. A
/// touch picks it.
/// </summary>
public class ServerContentsUiCtrl : UiCtrl
{
	public UILabel _serverNameLb = null;
	public GameObject _selectedGo = null;

	private ServerContentUiInitData _initData = null;

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);

		_initData = initData as ServerContentUiInitData;
	}

	public void ActivateAndUpdateUi()
	{
		Activate();

		_serverNameLb.text = ClientViewFunc.GetGameServerStr(_initData._nationType);
		NGUITools.SetActive(_selectedGo, _initData._nationType == _initData._curNationType);
	}

	void OnClick()
	{
		ServerSelectPopUpUiCtrl serverSelectPopUpUiCtrl = _initData._uiCtrl as ServerSelectPopUpUiCtrl;
		serverSelectPopUpUiCtrl.RefreshNationType(_initData._nationType);
	}
}
