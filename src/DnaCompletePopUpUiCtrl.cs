/*
 * Pop-up shown when a DNA set is complete, with a Kaizin card thumbnail plus a fixed title and
 * description caption. Init caches the thumbnail controller from its prefab slot and initialises
 * it. UpdateUi then fills the thumbnail from the data's card.
 */
using UnityEngine;
using System.Collections.Generic;

public class DnaCompletePopUpUiCtrl : PopUpUiCtrl
{	
	// Inspector Connect
	public UILabel _TitleLb;
	public UILabel _KaizinCardNameLb;
	public UILabel _DescLb;
	public PrefabSlot _KaizinCardThumbUiPs;
	private KaizinCardThumbUiCtrl _kaizinCardThumbUiCtrl;
	// Variables
	private DnaCompletePopUpUiData _uiData;
	public List<DnaCodeUiCtrl> _DnaCodeUiCtrlList;

	private void Awake()
	{
		AwakeUi(UiId.PopUpUi_DnaCompletePopUpUi);
	}

	public override void Init()
	{
		base.Init();
		this._kaizinCardThumbUiCtrl = this._KaizinCardThumbUiPs._go.GetComponent<KaizinCardThumbUiCtrl>();
		this._kaizinCardThumbUiCtrl.Init(null);
	}

	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);
		this._uiData = uiData as DnaCompletePopUpUiData;

		this.UpdateUi();
	}

	public void UpdateUi()
	{		
		// Only the card data is drawn here; the DNA set stored in the data is read only by
		// DrawDnaList.
		this._kaizinCardThumbUiCtrl.UpdateUi(this._uiData._kaizinCardDataCv);
		this._TitleLb.text = CapDbMgr.GetCap("strike_battle_result_ui_success_title");
		this._DescLb.text = CapDbMgr.GetCap("search_two_desc_2");
	}
	
	// 전사형 DNA조각을 한개씩 그리던 코드 - 현재 전사형DNA도 통합표시함으로 미사용
	private void DrawDnaList()
	{		
		int dnaCount = this._uiData._dnaSetCvData._dnaCodeCvDataArray.Length;
		// Needs at least as many entries in _DnaCodeUiCtrlList as there are codes in the set.
		for (int i = 0; i < dnaCount; i++)
		{
			this._DnaCodeUiCtrlList[i].UpdateUi(this._uiData._dnaSetCvData._dnaCodeCvDataArray[i]._dnaCodeDbId);
		}
	}
}
