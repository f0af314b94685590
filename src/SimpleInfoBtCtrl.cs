/*
 * Action button for info pop-ups. UpdateUi stores the button data and the owner's click callback
 * and sets the captioned label. A click runs the data's callback first, then the owner's.
 */
using UnityEngine;

public class SimpleInfoBtCtrl : UiCtrl
{
	// Inspector Connect
	public UILabel _nameLb;
	
	// Variables
	private BtData _btData;
	private CallbackType _clickCb;
	
	//==================================================================================================================
	// UI Control
	//==================================================================================================================
	
	public void UpdateUi(BtData btData, CallbackType clickCb)
	{
		this._btData = btData;
		this._clickCb = clickCb;
		
		this._nameLb.text = CapDbMgr.GetCap(this._btData._btNameCapId);
	}
	
	//==================================================================================================================
	// Event Handlers
	//==================================================================================================================
	
	private void OnClick()
	{
		// _btData is dereferenced without a check, so UpdateUi must run before any click.
		if (this._btData._cb != null)
		{
			this._btData._cb();
		}
		if (this._clickCb != null)
		{
			this._clickCb();
		}
	}
}
