using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the slot machines. In SPIN_READY the lever takes a pull, handed to its screen through
/// _leverCb (under auto control the machine pulls it itself); StartSpin spins the reels, which stop
/// one by one on the given slots, each stop told to OnReelVisuallyStopped, then the callback.
/// </summary>
public class SlotMachUiCtrl : UiCtrl
{
	public List<GameObject> _reelUiList = new List<GameObject>();
	public GameObject _leverBt;
	public float _reelStopInterval = 0.2f;
	public float _autoLeverDelay = 0.5f;

	[System.NonSerialized]
	public SlotMachControlType _curControlType = SlotMachControlType.Manual;
	[System.NonSerialized]
	public SlotMachControlType _oldControlType = SlotMachControlType.Manual;

	[System.NonSerialized]
	public CallbackType _leverCb;

	protected SlotMachType _smType;
	protected SmUiStateMgr _stateMgr = new SmUiStateMgr();
	protected List<int> _noMatchSlotIdList = new List<int>();

	private List<SlotIdData> _stopSlotIdDataList;
	private bool[] _stoppedReel;
	private int _stopCount;
	private float _elapsedTime;
	private CallbackType _allStoppedCb;

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);
		SetSmType();
	}

	protected virtual void SetSmType()
	{
	}

	protected override void InitEventHandler()
	{
		base.InitEventHandler();
		ClCvEventMgr.HandleResActivateAutoControlEvent = HandleResActivateAutoControlEvent;
		CvEventMgr.HandleChangeSlotMachineControlTypeEvent = HandleChangeSlotMachineControlTypeEvent;
	}

	protected override void UninitEventHandler()
	{
		base.UninitEventHandler();
		ClCvEventMgr.HandleResActivateAutoControlEvent = null;
		CvEventMgr.HandleChangeSlotMachineControlTypeEvent = null;
	}

	// Auto play turned on or off: under auto control the machine pulls its own lever
	void HandleResActivateAutoControlEvent(System.EventArgs eventArgs)
	{
		_oldControlType = _curControlType;
		_curControlType = (eventArgs as ClCvEventMgr.ResActivateAutoControlEventArgs)._controlType;
		_elapsedTime = 0f;
	}

	// A screen over the machine sets its control (the mission's result pop-up: manual)
	void HandleChangeSlotMachineControlTypeEvent(System.EventArgs eventArgs)
	{
		_oldControlType = _curControlType;
		_curControlType = (eventArgs as CvEventMgr.ChangeSlotMachineControlTypeEventArgs)._slotMachControlType;
	}

	public SmUiStateMgr GetStateMgr()
	{
		return _stateMgr;
	}

	public bool IsSpinReady()
	{
		return _stateMgr.GetState() == SmUiState_Index.SPIN_READY;
	}

	public override void ActivateAndUpdateAfterMove(IUiData uiData = null)
	{
		base.ActivateAndUpdateAfterMove(uiData);
		SlotMachUiData slotMachUiData = uiData as SlotMachUiData;
		if (slotMachUiData != null)
		{
			_oldControlType = _curControlType;
			_curControlType = slotMachUiData._controlType;
		}
	}

	// The reels' icon sets have no art here
	protected void InitSlotIconSprites(int index)
	{
	}

	public virtual void HandleActivateEvent()
	{
		_stateMgr.SetState(SmUiState_Index.SPIN_READY);
		_elapsedTime = 0f;
		NGUITools.SetActive(_leverBt, true);
		CvEventMgr.SendSlotMachActivatedEvent(new CvEventMgr.SlotMachActivatedEventArgs(true));
	}

	public virtual void HandleDeactivateEvent()
	{
		_stateMgr.SetState(SmUiState_Index.DEACTIVATED);
		NGUITools.SetActive(_leverBt, false);
	}

	// The lever's button
	public void HandleClickLeverBt()
	{
		if (IsSpinReady())
		{
			HandleDeactivateEvent();
			_leverCb();
		}
	}

	public void StartSpin(List<SlotIdData> stopSlotIdDataList, CallbackType allStoppedCb)
	{
		_stopSlotIdDataList = stopSlotIdDataList;
		_allStoppedCb = allStoppedCb;
		_stoppedReel = new bool[_reelUiList.Count];
		_stopCount = 0;
		_elapsedTime = 0f;
		_stateMgr.SetState(SmUiState_Index.SPINNING);
	}

	protected virtual void OnReelVisuallyStopped(int stopCount, bool[] stoppedReel)
	{
	}

	protected virtual void ChangeReelCorrectionTestMode(bool testMode)
	{
	}

	protected override void UpdateUiPerTick()
	{
		base.UpdateUiPerTick();

		_elapsedTime += Time.deltaTime;
		if (_stateMgr.GetState() == SmUiState_Index.SPINNING)
		{
			while (_stopCount < _reelUiList.Count && _elapsedTime >= _reelStopInterval * (_stopCount + 1))
			{
				SlotIdData slotIdData = _stopSlotIdDataList[_stopCount];
				_reelUiList[slotIdData._battleSlotIndex].GetComponent<ReelUiCtrl>().Stop(slotIdData._slotId);
				_stoppedReel[slotIdData._battleSlotIndex] = true;
				_stopCount++;
				OnReelVisuallyStopped(_stopCount, _stoppedReel);
			}
			if (_stopCount == _reelUiList.Count)
			{
				_stateMgr.SetState(SmUiState_Index.STOPPED);
				_allStoppedCb();
			}
		}
		else if (_stateMgr.GetState() == SmUiState_Index.SPIN_READY && _curControlType == SlotMachControlType.Auto && _elapsedTime >= _autoLeverDelay)
		{
			HandleClickLeverBt();
		}
	}
}
