using UnityEngine;

/// <summary>
/// The detail popup of a kaizin card: the card in full (front and back, with the flipper), its name,
/// level, rarity, attack, guts, cost, buff and sale price, whether it is equipped or locked, and the
/// buttons that the opener gives. A button runs
/// its callback and closes the popup; the close button only closes it.
/// </summary>
public class KaizinCardDetailInfoUiCtrl : PopUpUiCtrl
{
	public UILabel _nameLb = null;
	public UILabel _lvLb = null;
	public UILabel _rarityLb = null;
	public UILabel _statusLb = null;
	public UILabel _costLb = null;
	public UILabel _sellPriceLb = null;
	public UILabel _stateLb = null;
	public BtCtrl[] _btCtrlList = null;
	public KaizinCardFrontBackFlipper _flipper = null;
	public PrefabSlot _kaizinCardFullUiPs = null;
	public PrefabSlot _kaizinCardBackUiPs = null;

	private KaizinCardDetailInfoUiData _uiData = null;

	void Awake()
	{
		AwakeUi(UiId.PopUpUi_KaizinCardDetailInfoUi);
	}

	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
	{
		base.ActivateAndUpdateUi(uiData, deactivateCb);

		_uiData = uiData as KaizinCardDetailInfoUiData;
		KaizinCardDataCv card = _uiData._kaizinCardDataCv;
		KaizinCardDbData kaizinCardDbData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(card._id) ?? new KaizinCardDbData();

		_nameLb.text = CapDbMgr.GetCap(kaizinCardDbData.nameCapId);
		_lvLb.text = CapDbMgr.GetCap("kaizin_card_lv", card.GetCurLv(), kaizinCardDbData.maxLv + card._extLv);
		_rarityLb.text = CapDbMgr.GetCap("kaizin_card_rarity", kaizinCardDbData.rarityType);
		_statusLb.text = CapDbMgr.GetCap("kaizin_card_atk_guts", card.GetAttackPower(), card.GetGuts());
		_costLb.text = CapDbMgr.GetCap("kaizin_card_cost", card._cost);
		_sellPriceLb.text = CapDbMgr.GetCap("kaizin_card_sell_price", KaizinCardDbMgr.GetSellPriceIncludeLv(card._id, card._extLv, card._accCal));

		string state = "";
		if (card._isEquipped || card._isLinkedByDeck)
		{
			state = CapDbMgr.GetCap("kaizin_card_equipped");
		}
		if (card._isLock)
		{
			state = (state.Length > 0 ? state + " " : "") + CapDbMgr.GetCap("kaizin_card_locked");
		}
		_stateLb.text = state;

		// The flipper shows the opener's buttons (sell, supporter...) only for the inventory
		_flipper._KaizinCardFullUiCtrl = _kaizinCardFullUiPs._go.GetComponent<KaizinCardFullUiCtrl>();
		_flipper._KaizinCardBackUiCtrl = _kaizinCardBackUiPs._go.GetComponent<KaizinCardBackUiCtrl>();
		_flipper._prevSceneUiId = _uiData._sceneUiId;
		_flipper._KaizinCardFullUiCtrl.ActivateAndUpdateUi(card);
		_flipper._KaizinCardBackUiCtrl.ActivateAndUpdateUi(card);
		_flipper.UpdateUi(card);

		for (int i = 0; i < _btCtrlList.Length; i++)
		{
			if (i < _uiData._btDataList.Count)
			{
				NGUITools.SetActive(_btCtrlList[i].gameObject, true);
				_btCtrlList[i].UpdateUi(_uiData._btDataList[i], HandleCloseBtEvent);
			}
			else
			{
				NGUITools.SetActive(_btCtrlList[i].gameObject, false);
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
