/*
 * Base for queued and direct pop-ups. A touch delay timer runs each tick, and after it ends a
 * touch closes the pop-up, or the timer itself does when the data asks for auto close. Deactivate
 * notifies the owner once through the stored callback, unloads the effect and destroys the pop-up
 * object.
 */
using UnityEngine;

public class PopUpUiCtrl : UiCtrl {

	public float		_closeDelayTime;
	public UILabel		_closeAfterTouchLb;

	public bool			_usePopUpTouch = true;
	
	private CallbackType _deactivateCb;
	protected SfxContainer _sfxContainer;
	
	private float _elapsedTime;
	private bool _isPossibleToClick;
	private bool _isCloseAfterDelayTime;
	
	public virtual void Init() {
		
	}
	
	protected override void UpdateUiPerTick() {
		base.UpdateUiPerTick();
		
		if (IsActive()) {
			CheckPossibleToClick();
		}
		
		// With auto close set, the pop-up shuts on the first tick after the delay ends. When
		// _usePopUpTouch is false the click flag is never set, so neither touch nor auto close
		// happens.
		if (_isCloseAfterDelayTime && _isPossibleToClick) {
			ClosePopUpUi();
		}
	}
	
	private void CheckPossibleToClick() {
		if (_usePopUpTouch && !_isPossibleToClick) {
			_elapsedTime += Time.deltaTime;
			
			// For example, with a 1.5 second delay at 60 frames per second this is reached after
			// about 90 ticks.
			if (_elapsedTime >= _closeDelayTime) {
				_elapsedTime = 0f;
				_isPossibleToClick = true;
				
				if (_closeAfterTouchLb != null) {
					NGUITools.SetActive(_closeAfterTouchLb.gameObject, true);
				}
			}
		}
	}
	
	public virtual void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb) {
		_uiId = uiData._uiId;
		_isCloseAfterDelayTime = uiData._isCloseAfterDelayTime;
		
		Activate();
		
		if (_closeAfterTouchLb != null) {
			NGUITools.SetActive(_closeAfterTouchLb.gameObject, false);
		}
		
		_deactivateCb = deactivateCb;
	}
	
	public override void Deactivate() {
		// The callback is cleared after one call, so a second Deactivate does not notify the
		// manager again.
		if (_deactivateCb != null) {
			_deactivateCb();
			_deactivateCb  = null;
		}
		
		base.Deactivate();
		
		if (gameObject != null) {
			SfxManager.instance.UnloadSfx(_sfxContainer);
			// The object is destroyed here, so each pop-up instance serves one showing.
			Destroy(gameObject);
		}
	}
	
	public override void Reset() {
		base.Reset();
		_elapsedTime = 0;
		_isPossibleToClick = false;
	}

	protected bool IsPossibleToClick() {
		bool ret = false;
		if (_usePopUpTouch) {
			ret = _isPossibleToClick;
		}
		return ret;
	}
	
	void OnClick() {
		OnClickPopUpUi();
	}

	protected virtual void OnClickPopUpUi() {
		if (!IsPossibleToClick()) {
			return;
		}
		
		ClosePopUpUi();
	}
	
	private void ClosePopUpUi() {
		if (_sfxContainer != null) {
			SfxManager.instance.UnloadPopUpSfx(_sfxContainer);
			_sfxContainer = null;
		}
		
		Deactivate();
	}

	public virtual void HandleCloseBtEvent() {
		Deactivate();
	}
	
}
