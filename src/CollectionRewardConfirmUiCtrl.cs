using UnityEngine;
using System;
using SecureTypeForUnity;

/// <summary>
/// Shows one reward's icon, count and name. Confirming closes the pop-up and fires the caller's
/// callback once.
/// </summary>
public class CollectionRewardConfirmUiCtrl : PopUpUiCtrl
{
	// Inspector Connect
	public UITexture 			_rewardIconTx; 
	public UILabel				_rewardCountLb;
	public SimpleButtonCtrl     _confirmBt;	
	public UILabel				_rewardNameLb;

	// Variables
	private CollectionRewardConfirmPopUpUiData _uiData;
	/// <summary>
	/// Set by the first Deactivate and cleared when the pop-up is activated again.
	/// </summary>
	private bool _destroyed = false;
		
	private void Awake()
	{
		AwakeUi(UiId.PopUpUi_CollectionRewardConfirmUi);
	}
	
	//==================================================================================================================
	// UI Control
	//==================================================================================================================
	
	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);
		this._uiData = uiData as CollectionRewardConfirmPopUpUiData;
		this._destroyed = false;
		
		SpriteLoader.LoadSprite(_rewardIconTx, _uiData._rewardIconPath);
		_rewardCountLb.text = _uiData._rewardCount.ToString();
		_rewardNameLb.text = _uiData._rewardName;
	}
	
	public override void DefaultButtonHandler(UiCtrl sender)
	{
		// Only the confirm button closes the pop-up; other senders are ignored.
		if (sender.Equals(_confirmBt))
		{
			this.Deactivate();
		}
	}
	
	public override void Deactivate()
	{
		// 팝업이 닫히는 도중 deactive 처리가 여러번 호출되지 않게 해줌. 이벤트는 1회만 넘김
		if ( this._destroyed )
			return;
		this._destroyed = true;
		
		if (this._uiData != null && this._uiData._cb != null)
		{
			this._uiData._cb();
			// Cleared after the call so the callback cannot fire a second time.
			this._uiData._cb = null;
		}
		base.Deactivate();
	}
}
