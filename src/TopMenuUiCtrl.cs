using UnityEngine;

/// <summary>
/// The menu bar at the top of the game's screens, with the mark that tells of news to read. A
/// screen move takes the mark down.
/// </summary>
public class TopMenuUiCtrl : UiCtrl
{
	public GameObject _informMsgGo = null;

	// The player's figures
	public UILabel _lvLb = null;
	public UILabel _energyLb = null;
	public UILabel _moneyLb = null;
	public UILabel _ecLb = null;

	void Awake()
	{
		AwakeUi(UiId.TopMenuUi);
	}

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);

		UpdateInformMsg(false);
	}

	protected override void InitEventHandler()
	{
		base.InitEventHandler();
		CvEventMgr.HandleMoveUiEvent += HandleMoveUiEvent;
		CvEventMgr.HandleUpdateTopMenuUiEvent += HandleUpdateTopMenuUiEvent;
		ClCvEventMgr.HandleUpdateTopMenuDataCvEvent = HandleUpdateTopMenuDataCvEvent;
	}

	protected override void UninitEventHandler()
	{
		CvEventMgr.HandleMoveUiEvent -= HandleMoveUiEvent;
		CvEventMgr.HandleUpdateTopMenuUiEvent -= HandleUpdateTopMenuUiEvent;
		base.UninitEventHandler();
	}

	/// <summary>
	/// The figures are asked for anew each time the menu comes up.
	/// </summary>
	public override void Activate()
	{
		base.Activate();

		ClCvEventMgr.SendReqTopMenuDataCvEvent(HandleResTopMenuDataCvEvent);
	}

	public void UpdateUi(TopMenuUiDataCv topMenuUiDataCv)
	{
		UserDataCv userDataCv = topMenuUiDataCv._userDataCv;
		_lvLb.text = CapDbMgr.GetCap("lv", LevelDbMgr.Instance.GetLvByExp(userDataCv._curAccExp));
		_energyLb.text = CapDbMgr.GetCap("string_slash_string_no_space", userDataCv._curEnergy, userDataCv._maxEnergy);
		_moneyLb.text = userDataCv._money.ToString();
		_ecLb.text = userDataCv._empirePoint.ToString();
	}

	// The menu shows where the bottom menu does
	void HandleMoveUiEvent(System.Object eventSender, System.EventArgs eventArgs)
	{
		CvEventMgr.MoveUiEventArgs moveUiEventArgs = eventArgs as CvEventMgr.MoveUiEventArgs;
		if (GetRootUiCtrl()._bottomMenuUiCtrl.IsMenuScene(moveUiEventArgs._uiId))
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

	void HandleResTopMenuDataCvEvent(System.EventArgs eventArgs)
	{
		ClCvEventMgr.ResTopMenuDataCvEventArgs resTopMenuDataCvEventArgs = eventArgs as ClCvEventMgr.ResTopMenuDataCvEventArgs;
		UpdateUi(resTopMenuDataCvEventArgs._topMenuUiDataCv);
	}

	// The client logic's figures have changed
	void HandleUpdateTopMenuDataCvEvent(System.EventArgs eventArgs)
	{
		if (IsActive())
		{
			ClCvEventMgr.SendReqTopMenuDataCvEvent(HandleResTopMenuDataCvEvent);
		}
	}

	void HandleUpdateTopMenuUiEvent(System.EventArgs eventArgs)
	{
		HandleUpdateTopMenuDataCvEvent(eventArgs);
	}

	public void UpdateInformMsg(bool isInform)
	{
		NGUITools.SetActive(_informMsgGo, isInform);
	}
}
