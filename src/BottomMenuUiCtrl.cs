using UnityEngine;

/// <summary>
/// The menu at the bottom of the game's screens: one tab a scene. Its SceneTabBtListCtrl sends
/// it the index of the tab that was touched, and it moves to that tab's scene.
/// </summary>
public class BottomMenuUiCtrl : UiCtrl
{
	// The scene of each tab, by the tab's index
	public UiId[] _sceneUiIdList = null;

	// The news ticker over the tabs, a prefab of its own (TickerUi)
	public PrefabSlot _tickerUiPs = null;

	void Awake()
	{
		AwakeUi(UiId.BottomMenuUi);
	}

	/// <summary>
	/// The ticker is set up with the menu, before the first screen move tells it the screen.
	/// </summary>
	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);

		_tickerUiPs._go.GetComponent<TickerUiCtrl>().Init();
	}

	protected override void InitEventHandler()
	{
		base.InitEventHandler();
		CvEventMgr.HandleMoveUiEvent += HandleMoveUiEvent;
	}

	protected override void UninitEventHandler()
	{
		CvEventMgr.HandleMoveUiEvent -= HandleMoveUiEvent;
		base.UninitEventHandler();
	}

	/// <summary>
	/// The menus show on the screens of the tabs, and on no other (title, login, ...).
	/// </summary>
	public bool IsMenuScene(UiId uiId)
	{
		return System.Array.IndexOf(_sceneUiIdList, uiId) >= 0;
	}

	void HandleMoveUiEvent(System.Object eventSender, System.EventArgs eventArgs)
	{
		CvEventMgr.MoveUiEventArgs moveUiEventArgs = eventArgs as CvEventMgr.MoveUiEventArgs;
		if (IsMenuScene(moveUiEventArgs._uiId))
		{
			if (IsActive() == false)
			{
				Activate();
			}
		}
		else if (IsActive())
		{
			Deactivate();
		}
	}

	void HandleSelectSceneMenuBtEvent(int index)
	{
		if (index < 0 || index >= _sceneUiIdList.Length)
		{
			return;
		}

		// The scene shown already stays as it is
		UiId sceneUiId = _sceneUiIdList[index];
		if (sceneUiId == GetRootUiCtrl()._curSceneUiId)
		{
			return;
		}

		ClientViewConst._soundMgrCtrl.PlayEffectSound("system_button");
		CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(sceneUiId));
	}
}
