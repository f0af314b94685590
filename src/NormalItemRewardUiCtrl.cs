/*
 * Shows a reward pop-up for one normal item: a thumbnail with its count, plus the item's name and
 * description looked up from the item table. Init caches the thumbnail controller, so it has to
 * run before ActivateAndUpdateUi, which is the order the pop-up manager uses.
 */
using UnityEngine;

public class NormalItemRewardUiCtrl : PopUpUiCtrl {
	
	public PrefabSlot	_NormalItemThumbUiPs;
	private InventoryNormalItemThumbUiCtrl _inventoryNormalItemThumbUiCtrl;
	
	public UILabel		_nameLb;
	public UILabel		_descLb;
	
	private NormalItemRewardUiData _uiData;
	
	void Awake() {
		AwakeUi(UiId.PopUpUi_NormalItemReward);
	}
	
	public override void Init() {
		base.Init();
		_inventoryNormalItemThumbUiCtrl = _NormalItemThumbUiPs._go.GetComponent<InventoryNormalItemThumbUiCtrl>();
	}
	
	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb) {
		base.ActivateAndUpdateUi(uiData, deactivateCb);
		
		_uiData = uiData as NormalItemRewardUiData;
		
		Activate();
		
		UpdateUi();
		
		// The effect's "GET_01" slot is bound to this pop-up's own object.
		_sfxContainer = SfxManager.instance.LoadSfxBySfxId("show_parts_card");
		_sfxContainer.SetGameObjectSlot("GET_01", gameObject);
	}
	
	public void UpdateUi() {
		_inventoryNormalItemThumbUiCtrl.Init(null);
		
		// The thumbnail gets the item id and the change amount from the reward, so the count shown
		// is that delta.
		_inventoryNormalItemThumbUiCtrl.ActivateAndUpdateUi(
			new NormalItemCvData(_uiData._normalItem.itemId, _uiData._normalItem.delta)
		);
		
		_inventoryNormalItemThumbUiCtrl.DeactivateInfoUi();
		
		// Forces the count label on after the thumbnail has been set up.
		NGUITools.SetActive(_inventoryNormalItemThumbUiCtrl._countLb.gameObject, true);

		// Name and description are caption ids, resolved through the caption table.
		NormalItemDbData normalItemDbData = NormalItemDbMgr.Instance.GetNormalItemDbData(_uiData._normalItem.itemId);

		_nameLb.text = CapDbMgr.GetCap(normalItemDbData.nameCapId);
		_descLb.text = CapDbMgr.GetCap(normalItemDbData.descCapId);
	}
	public override void Deactivate() {
		base.Deactivate();
	}

	private void SfxDestroyCb(SfxContainer cont, SfxEventType eventType, string slotName) {
		Deactivate();
	}
	
}
