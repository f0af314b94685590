using UnityEngine;

/// <summary>
/// 메시지 팦꾸.
/// </summary>
public class ServerDownMsgPopUpUiCtrl : PopUpUiCtrl
{
	/// <summary>
	/// Has only one button. With any other button count, no buttons are shown.
	/// </summary>
	public UILabel _msgLb; // 메시지 레이블.
	public MsgBtCtrl _confirmBtCtrl; // 확인 버튼 제어.
	MsgPopUpUiData _uiData; // 팦꾸 데이터.
	public BoxCollider _collider; // 일단 테스트용.

	void Awake()
	{
		// Init.
		AwakeUi(UiId.PopUpUi_ServerDownMsg);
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

		int btCount = _uiData._btInitDataList.Count;
		switch (btCount)
		{
			case 1:
				// Gives a null click callback, so the button does not close the pop-up; only the
				// BtData callback runs.
				_confirmBtCtrl.UpdateAndActivate(_uiData._btInitDataList, null);
				break;
		}

		Vector3 localPos = transform.localPosition;

		localPos.z -= 450f;

		transform.localPosition = new Vector3(localPos.x, localPos.y, localPos.z);
	}

	/// <summary>
	/// 비활성화한다.
	/// </summary>
	public override void Deactivate()
	{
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

		// Here ESC exits the game instead of closing the pop-up.
		UnityToAndroid.GameExit();
	}
}
