/*
 * Shows a reward pop-up for one parts card using a full-size card view, and binds a card effect's
 * "GET_01" slot to that view. Init must run first so the card view is initialized before
 * activation.
 */
using UnityEngine;

public class PartsCardRewardUiCtrl : PopUpUiCtrl {

	public GameObject _partsCardFullUi;
	
	private PartsCardRewardUiData _uiData;

	void Awake() {
		AwakeUi(UiId.PopUpUi_PartsCardReward);
	}
	
	public override void Init() {
		base.Init();
		_partsCardFullUi.GetComponent<PartsCardFullUiCtrl>().Init(null);
	}
	
	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb) {
		base.ActivateAndUpdateUi(uiData, deactivateCb);
		
		_uiData = uiData as PartsCardRewardUiData;
		
		_partsCardFullUi.GetComponent<PartsCardFullUiCtrl>().Activate();
		// The card id is cast to int for the view.
		_partsCardFullUi.GetComponent<PartsCardFullUiCtrl>().UpdateUi((int) _uiData._partsCardDataCv._id);
		
		_sfxContainer = SfxManager.instance.LoadSfxBySfxId("show_parts_card");
		_sfxContainer.SetGameObjectSlot("GET_01", _partsCardFullUi);
	}
	
	public override void Deactivate() {
		base.Deactivate();
	}

	private void SfxDestroyCb(SfxContainer cont, SfxEventType eventType, string slotName) {
		Deactivate();
	}

}
