/*
 * Popup that shows one country's English name and flag sprite and lets the user confirm or cancel.
 * Confirm runs the optional callback from its data object before closing; cancel just closes.
 */
using UnityEngine;

public class SelectCountryPopUpUiCtrl : PopUpUiCtrl
{
	public UISprite _CountrySp;
	public UILabel _CountryName;
	
	SelectCountryPopUpUiData _uiData;

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);
	}

	protected override void InitEventHandler()
	{
		base.InitEventHandler();
	}
	
	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb = null)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);
		_uiData = uiData as SelectCountryPopUpUiData;
		
		UpdateUi();
	}
	
	/// <summary>
	/// Needs _uiData set by ActivateAndUpdateUi. A data object of another type leaves _uiData null.
	/// </summary>
	public void UpdateUi()
	{
		_CountryName.text = _uiData._countryDbData.nameEn;
		_CountrySp.spriteName = _uiData._countryDbData.spName;
	}
	
	public virtual void HandleClickConfirmBt()
	{
		// The callback runs before the popup closes.
		if(_uiData._clickConfirmBtCb != null)
			_uiData._clickConfirmBtCb();
	
		Deactivate();
	}
 	
	public void HandleClickCancelBt()
	{
		Deactivate();
	}
}

public class SelectCountryPopUpUiData : PopUpUiData
{
	public CountryDbData _countryDbData;
	
	public SelectCountryPopUpUiData(CountryDbData countryDbData, CallbackType clickConfirmBtCb = null)
	: base(UiId.PopUpUi_SelectCountryPopUpUi, false)
	{
		_countryDbData = countryDbData;
		_clickConfirmBtCb = clickConfirmBtCb;
	}
	
	public CallbackType _clickConfirmBtCb { get; private set; }
}
