/*
 * Popup for creating an account to link, with a configurable button row. Its data object carries
 * the button definitions, the create-account callback and an optional collider depth. The row's
 * click callback only closes the popup, while the create button runs the callback first.
 */
using UnityEngine;
using System.Collections.Generic;

public class WorldServerCreateAccountPopUpUiCtrl : PopUpUiCtrl
{
	public MsgBtCtrl _confirmAndCancelBtCtrl;
	
	private WorldServerCreateAccountPopUpUiData _uiData;
	
	public BoxCollider _collider;
	
	private void Awake()
	{
		AwakeUi(UiId.PopUpUi_WorldServerCreateAccountPopUpUi);
	}
	
	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);
		_uiData = uiData as WorldServerCreateAccountPopUpUiData;
	
		// A value of 0, the constructor default, leaves the collider's center as it is.
		if(_uiData._forcedColliderZ != 0)
		{
			Vector3 center = _collider.center;
			_collider.center = new Vector3(center.x,center.y, _uiData._forcedColliderZ);
		}
		
		_confirmAndCancelBtCtrl.Deactivate();
		_confirmAndCancelBtCtrl.UpdateAndActivate(_uiData._btInitDataList, Bt_ClickCb);
		
		// Subtracts 450 from the current local z each time the popup is activated.
		Vector3 prevPos = transform.localPosition;
		prevPos.z -= 450;
		transform.localPosition = new Vector3(prevPos.x, prevPos.y, prevPos.z);
	}
	
	private void Bt_ClickCb()
	{
		Deactivate();
	}
	
	public override void Deactivate()
	{
		base.Deactivate();
	}
	
	public override void Reset()
	{
		base.Reset();
	}
	
	protected override void HandleEscapeKeyEvent()
	{
		base.HandleEscapeKeyEvent();
		Deactivate();
	}
	
	public void HandleClickCreateAccountForLinkBt()
	{
		// This callback is invoked without a null check, so the data must supply it.
		_uiData._createAccountForLink();
		Deactivate();
	}
}

public class WorldServerCreateAccountPopUpUiData : PopUpUiData
{
	public List<BtData> _btInitDataList = new List<BtData>();
	public CallbackType _createAccountForLink;
	public float _forcedColliderZ;
	
	public WorldServerCreateAccountPopUpUiData(List<BtData> btInitDataList, CallbackType createAccountForLink, float forcedColliderZ = 0)
	: base(UiId.PopUpUi_WorldServerCreateAccountPopUpUi, false)
	{
		// The caller's buttons are copied into this list, so later changes to the caller's list
		// don't affect it. Passing null gives an empty list.
		_btInitDataList.Clear();
		if(btInitDataList != null)
			_btInitDataList.AddRange(btInitDataList);
		
		_createAccountForLink = createAccountForLink;
		_forcedColliderZ = forcedColliderZ;
	}
}
