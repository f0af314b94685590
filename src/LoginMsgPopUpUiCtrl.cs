using UnityEngine;

/// <summary>
/// 메시지 팦꾸.
/// </summary>
public class LoginMsgPopUpUiCtrl : PopUpUiCtrl
{
	public UILabel _msgLb; // 메시지 레이블.
	public MsgBtCtrl _confirmBtCtrl; // 확인 버튼 제어.
	public MsgBtCtrl _confirmAndCancelBtCtrl; // 확인과 캔슬 버튼 제어.
	LoginMsgPopUpUiData _uiData; // 팦꾸 데이터.
	public BoxCollider _collider; // 일단 테스트용.

	void Awake()
	{
		// Init.
		AwakeUi(UiId.PopUpUi_LoginMsg);
	}

	/// <summary>
	/// 활성화하고 UI을 갱신한다.
	/// </summary>
	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);

		_uiData = uiData as LoginMsgPopUpUiData;

		// A Z of 0 means no override. When the value is nonzero, the collider centre's Z is
		// replaced.
		if( _uiData._forcedColliderZ != 0f )
		{
			// Keeps the local X and Y of the centre and replaces only Z.
			Vector3 center	= _collider.center;
			_collider.center = new Vector3( center.x, center.y, _uiData._forcedColliderZ );
		}

		_msgLb.text = _uiData._msg;

		_confirmBtCtrl.Deactivate();
		_confirmAndCancelBtCtrl.Deactivate();

		// Only 1 or 2 buttons are shown. With 0, a tap on the pop-up closes it. With 3 or more, no
		// buttons are shown and a tap does nothing.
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

		Vector3 localPos = transform.localPosition;

		// Every activation moves the pop-up a further 450 units in Z. If the position is never
		// reset, the offsets add up across activations.
		localPos.z -= 450f;

		transform.localPosition = new Vector3(localPos.x, localPos.y, localPos.z);
	}

	/// <summary>
	/// 비활성화한다.
	/// </summary>
	public override void Deactivate()
	{
		// The data's callback runs every time the pop-up closes, whatever the cause.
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
	}

	/// <summary>
	/// ESC 키 처리.
	/// </summary>
	protected override void HandleEscapeKeyEvent()
	{
		base.HandleEscapeKeyEvent();

		// UI 을 닫는다.
		Deactivate();

		// 뒤로 가기 키인 경우 메시지를 띄운다.
		if ( !string.IsNullOrEmpty( _uiData._backKeyMsg ) )
		{
			ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi( _uiData._backKeyMsg, null, false );
		}
	}

	private void Bt_ClickCb()
	{
		Deactivate();
	}

	void OnClick()
	{
		int btCount = _uiData._btInitDataList.Count;
		
		if (btCount == 0 && IsPossibleToClick())
		{
			Deactivate();
		}
	}
}
