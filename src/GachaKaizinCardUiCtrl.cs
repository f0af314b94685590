/*
 * Shows a drawn card with front and back views. Init takes both controllers from their prefab
 * slots, gives them to the flipper on this object and hides everything. ActivateAndUpdateUi then
 * fills both sides with the card and lets the flipper start turning to the front.
 */
using UnityEngine;

public class GachaKaizinCardUiCtrl : UiCtrl
{
	public KaizinCardFrontBackFlipper _flipper;
	public PrefabSlot _KaizinCardFullUiPs;
	public PrefabSlot _KaizinCardBackUiCtrlPs;
	
	KaizinCardFullUiCtrl _kaizinCardFullUiCtrl;
	KaizinCardBackUiCtrl _KaizinCardBackUiCtrl;
	
	KaizinCardDataCv _kaizinCardDataCv;
	
	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);
		// Both prefab slots must already hold their objects, and Init must run before Activate or
		// ActivateAndUpdateUi, which use these fields.
		_kaizinCardFullUiCtrl = _KaizinCardFullUiPs._go.GetComponent<KaizinCardFullUiCtrl>();
		_KaizinCardBackUiCtrl = _KaizinCardBackUiCtrlPs._go.GetComponent<KaizinCardBackUiCtrl>();
		GetComponent<KaizinCardFrontBackFlipper>()._KaizinCardFullUiCtrl = _kaizinCardFullUiCtrl;
		GetComponent<KaizinCardFrontBackFlipper>()._KaizinCardBackUiCtrl = _KaizinCardBackUiCtrl;
		Deactivate();
	}
	
	public override void Activate()
	{
		base.Activate();
		_kaizinCardFullUiCtrl.Activate();
		_KaizinCardBackUiCtrl.Activate();
	}
	
	public void ActivateAndUpdateUi(KaizinCardDataCv kaizinCardDataCv)
	{
		_kaizinCardDataCv = kaizinCardDataCv;
		Activate();
		_kaizinCardFullUiCtrl.ActivateAndUpdateUi(_kaizinCardDataCv);
		_KaizinCardBackUiCtrl.ActivateAndUpdateUi(_kaizinCardDataCv);
		// Runs last, after both sides hold the card, because the flipper refreshes the front when
		// its turn finishes.
		_flipper.UpdateUi(kaizinCardDataCv);
	}

}
