using System;
using UnityEngine;

/// <summary>
/// A slot of the parts-card inventory: the card's name and what the info rotation asks for (its
/// category and strength; attack, defence and BC), and a mark when it is equipped. A tap shows the
/// card; in sell mode it checks the card into the sale, or takes it out.
/// </summary>
public class InventoryPartsCardThumbUiCtrl : UiCtrl
{
	public UILabel _nameLb = null;
	public UILabel _infoLb = null;
	public GameObject _equippedGo = null;
	public UILabel _selectedNoLb = null;
	public GameObject _checkGo = null;

	// The card's place in the sorted list
	[NonSerialized]
	public int _slotIndex = -1;

	public PartsCardDataCv _partsCardDataCv { get; private set; }

	private bool _isChecked = false;
	private bool _isSellMode = false;
	private int _infoRotation = 0;
	// Set while this slot's check is being answered, so that only it takes a refusal back
	private bool _waitingCheckResult = false;

	public bool isChecked
	{
		get { return _isChecked; }
		set {
			_isChecked = value;
			NGUITools.SetActive(_checkGo, _isChecked);
			if (!_isChecked)
			{
				ResetSelectedNo();
			}
		}
	}

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);

		isChecked = false;
		_slotIndex = -1;
	}

	protected override void InitEventHandler()
	{
		base.InitEventHandler();
		// The screen inits its slots again on each rebuild, so a slot subscribes once
		CvEventMgr.HandleResCheckFailSellPartsEvent -= HandleResCheckFailSellPartsEvent;
		CvEventMgr.HandleResCheckFailSellPartsEvent += HandleResCheckFailSellPartsEvent;
	}

	protected override void UninitEventHandler()
	{
		CvEventMgr.HandleResCheckFailSellPartsEvent -= HandleResCheckFailSellPartsEvent;
		base.UninitEventHandler();
	}

	void OnDestroy()
	{
		CvEventMgr.HandleResCheckFailSellPartsEvent -= HandleResCheckFailSellPartsEvent;
	}

	public void ActivateAndUpdateUi(PartsCardDataCv partsCardDataCv)
	{
		Activate();

		_partsCardDataCv = partsCardDataCv;
		PartsCardDataDb partsCardDataDb = PartsCardDbMgr.Instance.GetPartsCardDataDb(partsCardDataCv._id);
		_nameLb.text = partsCardDataDb != null ? CapDbMgr.GetCap(partsCardDataDb.nameCapId) : partsCardDataCv._id.ToString();
		NGUITools.SetActive(_equippedGo, partsCardDataCv._isEquipped);
		UpdateUiByInfoRotation(_infoRotation);
	}

	public void UpdateUiByInfoRotation(int infoRotation)
	{
		_infoRotation = infoRotation;
		if (_partsCardDataCv == null)
		{
			return;
		}

		if (infoRotation == 1)
		{
			_infoLb.text = CapDbMgr.GetCap("parts_card_atk_def_bc", _partsCardDataCv.GetOffensePower(), _partsCardDataCv.GetDefensePower(), _partsCardDataCv.GetBc());
		}
		else
		{
			_infoLb.text = CapDbMgr.GetCap("parts_card_category_" + (int)_partsCardDataCv.GetPartsCategory(), _partsCardDataCv.GetPartsCardAbility());
		}
	}

	public void SetSellMode(bool isSellMode)
	{
		_isSellMode = isSellMode;
		if (!_isSellMode)
		{
			isChecked = false;
		}
	}

	public void UpdateSelectedNo(int selectedNo)
	{
		_selectedNoLb.text = selectedNo.ToString();
		NGUITools.SetActive(_selectedNoLb.gameObject, true);
	}

	public void ResetSelectedNo()
	{
		_selectedNoLb.text = "";
		NGUITools.SetActive(_selectedNoLb.gameObject, false);
	}

	void OnClick()
	{
		if (!IsActive() || _partsCardDataCv == null)
		{
			return;
		}

		if (_isSellMode)
		{
			isChecked = !_isChecked;
			_waitingCheckResult = _isChecked;
			CvEventMgr.SendSetCheckedSellPartsEvent(new CvEventMgr.SetCheckedSellPartsEventArgs(_isChecked, _slotIndex));
			_waitingCheckResult = false;
		}
		else
		{
			ClientViewConst._soundMgrCtrl.OneShotPlay("system_button");
			CvEventMgr.SendClickPartsCardThumbUiEvent(new CvEventMgr.ClickPartsCardThumbUiEventArgs(_partsCardDataCv));
		}
	}

	private void HandleResCheckFailSellPartsEvent(EventArgs eventArgs)
	{
		if (_waitingCheckResult)
		{
			isChecked = false;
		}
	}
}
