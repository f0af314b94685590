using System;
using UnityEngine;

/// <summary>
/// A slot of the kaizin-card inventory. A tap shows the card's detail; in sell or break-down mode it
/// checks the card into the batch, or takes it out, and shows its number in the batch.
/// </summary>
public class InventoryKaizinCardThumbUiCtrl : UiCtrl
{
	public KaizinCardInfoThumbUiCtrl _kaizinCardItemUiCtrl = null;
	public UILabel _selectedNoLb = null;
	public GameObject _checkGo = null;

	// The card's place in the whole sorted list
	[NonSerialized]
	public int _slotIndex = -1;

	private bool _isChecked = false;
	private bool _isMode = false;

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
		CvEventMgr.HandleResCheckFailSellCardEvent -= HandleResCheckFailSellCardEvent;
		CvEventMgr.HandleResCheckFailSellCardEvent += HandleResCheckFailSellCardEvent;
	}

	protected override void UninitEventHandler()
	{
		CvEventMgr.HandleResCheckFailSellCardEvent -= HandleResCheckFailSellCardEvent;
		base.UninitEventHandler();
	}

	void OnDestroy()
	{
		CvEventMgr.HandleResCheckFailSellCardEvent -= HandleResCheckFailSellCardEvent;
	}

	public void ActivateAndUpdateUi(KaizinCardDataCv kaizinCardDataCv)
	{
		Activate();
		_kaizinCardItemUiCtrl.ActivateAndUpdateUi(kaizinCardDataCv);
	}

	public void SetMode(bool isMode)
	{
		_isMode = isMode;
		if (!_isMode)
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
		if (!IsActive() || _kaizinCardItemUiCtrl._kaizinCardDataCv == null)
		{
			return;
		}

		if (_isMode)
		{
			isChecked = !_isChecked;
			_waitingCheckResult = _isChecked;
			CvEventMgr.SendSetCheckedSellCardEvent(new CvEventMgr.SetCheckedSellCardEventArgs(_isChecked, _slotIndex));
			_waitingCheckResult = false;
		}
		else
		{
			ClientViewConst._soundMgrCtrl.OneShotPlay("system_button");
			CvEventMgr.SendClickKaizinCardThumbUiEvent(new CvEventMgr.ClickKaizinCardThumbUiEventArgs(_kaizinCardItemUiCtrl._kaizinCardDataCv));
		}
	}

	// Set while this slot's check is being answered, so that only it takes a refusal back
	private bool _waitingCheckResult = false;

	private void HandleResCheckFailSellCardEvent(EventArgs eventArgs)
	{
		if (_waitingCheckResult)
		{
			isChecked = false;
		}
	}
}
