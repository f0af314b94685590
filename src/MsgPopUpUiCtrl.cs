using UnityEngine;

/// <summary>
/// 메시지 팦꾸.
/// </summary>
public class MsgPopUpUiCtrl : PopUpUiCtrl
{
	public UILabel _msgLb; // 메시지 레이블.
	public MsgBtCtrl _confirmBtCtrl; // 확인 버튼 제어.
	public MsgBtCtrl _confirmAndCancelBtCtrl; // 확인과 캔슬 버튼 제어.
	MsgPopUpUiData _uiData; // 팦꾸 데이터.
	float _elpasedTimeFromActive; // 활성화부터 경과된 시간.
	public BoxCollider _collider; // 일단 테스트용.

	void Awake()
	{
		// Init.
		AwakeUi(UiId.PopUpUi_Msg);
	}

	/// <summary>
	/// UI를 주기적으로 갱신시킨다.
	/// </summary>
	protected override void UpdateUiPerTick()
	{
		base.UpdateUiPerTick();

		// The timer only runs for the CloseByTime type.
		if (IsActive() && _uiData != null)
		{
			// 일정 시간 이후 자동으로 UI를 닫는다.
			if (_uiData._msgPopUpUiType == MsgPopUpUiType.CloseByTime)
			{
				_elpasedTimeFromActive += Time.deltaTime;

				// The timer is reset after closing, so the next activation starts again from 0.
				if (_elpasedTimeFromActive >= ClientViewConst._setting._displayTimeForMsgPopUpUi)
				{
					Deactivate();
					_elpasedTimeFromActive = 0f;
				}
			}
		}
	}

	/// <summary>
	/// 활성화하고 UI을 갱신한다.
	/// </summary>
	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);

		_uiData = uiData as MsgPopUpUiData;

		_msgLb.text = _uiData._msg;

		_confirmBtCtrl.Deactivate();
		_confirmAndCancelBtCtrl.Deactivate();

		int btCount = _uiData._btInitDataList.Count;
		switch (btCount)
		{
			case 1:
				_confirmBtCtrl.UpdateAndActivate(_uiData._btInitDataList, Bt_ClickCb);
				break;
			case 2:
				_confirmAndCancelBtCtrl.UpdateAndActivate(_uiData._btInitDataList, Bt_ClickCb);
				break;
		}

		// 닫기 형태가 일정 시간 이후 자동으로 닫히는 형태인 경우 활성화하고 부터 경과된 시간을 초기화 해준다.
		if (_uiData._msgPopUpUiType == MsgPopUpUiType.CloseByTime)
		{
			_elpasedTimeFromActive = 0f;
		}

		Vector3 localPos = transform.localPosition;

		localPos.z -= 450f;

		// _additionalZ is subtracted on top of the 450 units, so a positive value pulls the pop-up
		// further forward.
		if( _uiData._additionalZ != 0f )
		{
			localPos.z -= _uiData._additionalZ;
		}

		transform.localPosition = new Vector3(localPos.x, localPos.y, localPos.z);
	}

	/// <summary>
	/// 비활성화한다.
	/// </summary>
	public override void Deactivate()
	{
		// The data's callback runs on every close: a tap, a button, ESC or the timer.
		if (_uiData != null && _uiData._cb != null)
		{
			_uiData._cb();
		}
		
		base.Deactivate();
	}

	/// <summary>
	/// 리셋한다.
	/// </summary>
	public override void Reset()
	{
		base.Reset();

		_elpasedTimeFromActive = 0f;
	}

	/// <summary>
	/// ESC 키 처리.
	/// </summary>
	protected override void HandleEscapeKeyEvent()
	{
		base.HandleEscapeKeyEvent();
		
		// ESC is ignored while the web view is loaded or when the data disables it.
		if (  !GameWebLauncher.Instance.isWebLoaded && !_uiData._disableEscapeKey )
		{
			Deactivate();
		}
	}

	private void Bt_ClickCb()
	{
		Deactivate();
	}

	void OnClick()
	{
		// Only a pop-up with no buttons closes on a tap, and only when IsPossibleToClick allows
		// it.
		int btCount = _uiData._btInitDataList.Count;
		
		if (btCount == 0 && IsPossibleToClick())
		{
			Deactivate();
		}
	}
}
