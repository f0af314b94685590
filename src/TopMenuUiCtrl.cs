using UnityEngine;

/// <summary>
/// The menu bar at the top of the game's screens, with the mark that tells of news to read. A
/// screen move takes the mark down.
/// </summary>
public class TopMenuUiCtrl : UiCtrl
{
	public GameObject _informMsgGo = null;

	void Awake()
	{
		AwakeUi(UiId.TopMenuUi);
	}

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);

		UpdateInformMsg(false);
	}

	public void UpdateInformMsg(bool isInform)
	{
		NGUITools.SetActive(_informMsgGo, isInform);
	}
}
