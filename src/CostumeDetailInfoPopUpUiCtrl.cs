/*
 * Pop-up that shows one costume through a nested full costume view. Init prepares the nested view
 * once. ActivateAndUpdateUi stores the CostumeDetailInfoUiData and redraws the view from its
 * costume. The escape key closes the pop-up.
 */
using UnityEngine;

public class CostumeDetailInfoPopUpUiCtrl : PopUpUiCtrl
{
	// Inspector Connect
	public CostumeFullUiCtrl _costumeFullUiCtrl;
	
	// Variables
	private CostumeDetailInfoUiData _data;
	
	//==================================================================================================================
	// Unity Callbacks
	//==================================================================================================================
	
	private void Awake()
	{
		AwakeUi(UiId.PopUpUi_CostumeDetailInfoUi);
	}

	//==================================================================================================================
	// UI Control
	//==================================================================================================================
	
	public override void Init()
	{
		base.Init();
		// The nested view is initialised with null; the costume is supplied later through
		// UpdateUi.
		this._costumeFullUiCtrl.Init(null);
	}
	
	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);
		this._data = uiData as CostumeDetailInfoUiData;

		this.UpdateUi();
	}
	
	public void UpdateUi()
	{
		// Reads _data, so it only works after ActivateAndUpdateUi has stored a
		// CostumeDetailInfoUiData.
		this._costumeFullUiCtrl.UpdateUi(this._data._costumeDataCv);
	}
	
	//==================================================================================================================
	// Event Handlers
	//==================================================================================================================

	protected override void HandleEscapeKeyEvent()
	{
		base.HandleEscapeKeyEvent();
		this.Deactivate();
	}
}
