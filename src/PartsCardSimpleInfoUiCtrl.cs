using UnityEngine;

/// <summary>
/// The short popup of a parts card: its name, category, attack, defence, BC and sale price, whether
/// it is equipped, and the opener's buttons. A button runs its callback and closes the popup.
/// </summary>
public class PartsCardSimpleInfoUiCtrl : PopUpUiCtrl
{
	public UILabel _nameLb = null;
	public UILabel _statusLb = null;
	public UILabel _sellPriceLb = null;
	public UILabel _stateLb = null;
	public BtCtrl[] _btCtrlList = null;

	void Awake()
	{
		AwakeUi(UiId.PopUpUi_PartsCardSimpleInfoUi);
	}

	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);

		PartsCardSimpleInfoUiData simpleInfoUiData = uiData as PartsCardSimpleInfoUiData;
		PartsCardDataCv card = simpleInfoUiData._partsCardDataCv;
		PartsCardDataDb partsCardDataDb = PartsCardDbMgr.Instance.GetPartsCardDataDb(card._id) ?? new PartsCardDataDb();

		_nameLb.text = CapDbMgr.GetCap(partsCardDataDb.nameCapId);
		_statusLb.text = CapDbMgr.GetCap("parts_card_atk_def_bc", partsCardDataDb.offensePower, partsCardDataDb.defensePower, partsCardDataDb.tacticalPoint);
		_sellPriceLb.text = CapDbMgr.GetCap("kaizin_card_sell_price", partsCardDataDb.sellPrice);
		_stateLb.text = card._isEquipped ? CapDbMgr.GetCap("parts_card_equipped") : "";

		for (int i = 0; i < _btCtrlList.Length; i++)
		{
			bool hasBt = i < simpleInfoUiData._btDataList.Count;
			NGUITools.SetActive(_btCtrlList[i].gameObject, hasBt);
			if (hasBt)
			{
				_btCtrlList[i].UpdateUi(simpleInfoUiData._btDataList[i], HandleCloseBtEvent);
			}
		}
	}

	protected override void OnClickPopUpUi()
	{
		// Only the buttons close it
	}

	protected override void HandleEscapeKeyEvent()
	{
		base.HandleEscapeKeyEvent();
		HandleCloseBtEvent();
	}
}
