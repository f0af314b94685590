/*
 * Shows a title, a message and a button row from its data object. Any button or the Escape key
 * closes the popup, and every close runs the optional callback.
 */
using UnityEngine;
using System.Collections.Generic;

public class WorldServerInfoPopUpUiCtrl : PopUpUiCtrl
{
	public UILabel _Title;
	public UILabel _Msg;
	
	public MsgBtCtrl _confirmAndCancelBtCtrl;
	
	private WorldServerInfoPopUpUiData _uiData;
	
	public BoxCollider _collider;
	
	private void Awake()
	{
		AwakeUi(UiId.PopUpUi_WorldServerInfoPopUpUi);
	}
	
	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);
		_uiData = uiData as WorldServerInfoPopUpUiData;
		
		// Zero, the default, leaves the collider center unchanged.
		if(_uiData._forcedColliderZ != 0)
		{
			Vector3 center = _collider.center;
			_collider.center = new Vector3(center.x,center.y, _uiData._forcedColliderZ);
		}
		
		_Title.text = _uiData._title;
		_Msg.text = _uiData._msg;
		
		_confirmAndCancelBtCtrl.Deactivate();
		_confirmAndCancelBtCtrl.UpdateAndActivate(_uiData._btInitDataList, Bt_ClickCb);
		
		// The popup is pushed 450 units further along negative z from wherever it is when
		// activated.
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
		// The callback isn't cleared, so it runs on every Deactivate call.
		if(_uiData != null)
			if(_uiData._cb != null)
				_uiData._cb();
		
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
}

public class WorldServerInfoPopUpUiData : PopUpUiData
{
	public string _title;
	public string _msg;
	public List<BtData> _btInitDataList = new List<BtData>();
	public CallbackType _cb;
	public float _forcedColliderZ;
	
	public WorldServerInfoPopUpUiData(string title, string msg, List<BtData> btInitDataList = null, CallbackType cb = null, float forcedColliderZ = 0)
	: base(UiId.PopUpUi_WorldServerInfoPopUpUi, false)
	{
		_title = title;
		_msg = msg;
		// Buttons are copied from the caller's list; passing null leaves the list empty.
		_btInitDataList.Clear();
		if(btInitDataList != null)
			_btInitDataList.AddRange(btInitDataList);
		_cb = cb;
		_forcedColliderZ = forcedColliderZ;
	}
}
