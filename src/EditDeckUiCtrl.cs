using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The deck editor, the page of the deck manage scene that the program opens: the deck (its name, cost and cards), its
/// equip slots, a row for each card in it and one for each card out of it, and the info tabs. A tap on a card out of
/// the deck puts it into the slot whose button was tapped last (after the last card when none was); a tap on a card in
/// it takes it out. The card list is asked for again after each change.
/// </summary>
public class EditDeckUiCtrl : SceneUiCtrl
{
	public DeckUiCtrl _deckUiCtrl = null;
	public EquipKaizinCardUiCtrl[] _equipKaizinCardUiCtrls = null;
	public PrefabLoader _equippedKaizinCardItemUiPl = null;
	public PrefabLoader _unequippedKaizinCardItemUiPl = null;
	// One a tab, in TabIdxEnum's order
	public GameObject[] _tabInfoUis = null;

	private List<KaizinCardDataCv> _equippedKaizinCardDataCvList = new List<KaizinCardDataCv>();
	private List<KaizinCardDataCv> _unequippedKaizinCardDataCvList = new List<KaizinCardDataCv>();
	private List<GameObject> _equippedKaizinCardItemUiList = new List<GameObject>();
	private List<GameObject> _unequippedKaizinCardItemUiList = new List<GameObject>();
	private int _equipSlotIndex = -1;

	void Awake()
	{
		AwakeUi(UiId.DeckManageSceneUi);
	}

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);
		for (int i = 0; i < _equipKaizinCardUiCtrls.Length; i++)
		{
			_equipKaizinCardUiCtrls[i].Init(new PopUpItemInitData(i));
		}
	}

	protected override void InitEventHandler()
	{
		base.InitEventHandler();
		CvEventMgr.HandleClickEquippedKaizinCardItemUiEvent = HandleClickEquippedKaizinCardItemUiEvent;
		CvEventMgr.HandleClickUnequippedKaizinCardItemUiEvent = HandleClickUnequippedKaizinCardItemUiEvent;
	}

	protected override void UninitEventHandler()
	{
		CvEventMgr.HandleClickEquippedKaizinCardItemUiEvent = null;
		CvEventMgr.HandleClickUnequippedKaizinCardItemUiEvent = null;
		base.UninitEventHandler();
	}

	public override void ActivateAndUpdateAfterMove(IUiData uiData)
	{
		base.ActivateAndUpdateAfterMove(uiData);
		HandleClickTabBt((int)TabIdxEnum.DeckInfo);
		ClCvEventMgr.SendReqKaizinCardListEvent(HandleResKaizinCardListEvent);
	}

	public void HandleClickTabBt(int tabIdx)
	{
		for (int i = 0; i < _tabInfoUis.Length; i++)
		{
			NGUITools.SetActive(_tabInfoUis[i], i == tabIdx);
		}
	}

	public void HandleClickBackBt()
	{
		CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.HomeUi));
	}

	protected override void HandleEscapeKeyEvent()
	{
		base.HandleEscapeKeyEvent();
		if (GetRootUiCtrl().CanMoveUiByEscapeKey())
		{
			HandleClickBackBt();
		}
	}

	// The slot's equip or change button: the next card tapped goes there
	public void HandleClickChangeBt(int equipSlotIndex)
	{
		_equipSlotIndex = equipSlotIndex;
	}

	void HandleResKaizinCardListEvent(EventArgs eventArgs)
	{
		var resKaizinCardListEventArgs = eventArgs as ClCvEventMgr.ResKaizinCardListEventArgs;
		List<KaizinCardDataCv> kaizinCardDataCvList = resKaizinCardListEventArgs._kaizinCardEquipDataCvList;

		// The deck's slots go in the cards' number order, as the server keeps them
		_equippedKaizinCardDataCvList = kaizinCardDataCvList.FindAll(card => card._isEquipped);
		_equippedKaizinCardDataCvList.Sort((a, b) => a._no.CompareTo(b._no));
		_unequippedKaizinCardDataCvList = kaizinCardDataCvList.FindAll(card => !card._isEquipped);
		_equipSlotIndex = -1;

		DeckCvData deckCvData = new DeckCvData();
		deckCvData._kaizinCardDataCvList.AddRange(_equippedKaizinCardDataCvList);
		_deckUiCtrl.ActivateAndUpdateUi(deckCvData);

		for (int i = 0; i < _equipKaizinCardUiCtrls.Length; i++)
		{
			_equipKaizinCardUiCtrls[i].UpdateData(i < _equippedKaizinCardDataCvList.Count ? _equippedKaizinCardDataCvList[i] : null);
			_equipKaizinCardUiCtrls[i].UpdateUi();
		}

		_equippedKaizinCardItemUiPl.GetGoList(_equippedKaizinCardDataCvList.Count, _equippedKaizinCardItemUiList);
		for (int i = 0; i < _equippedKaizinCardItemUiList.Count; i++)
		{
			EquippedKaizinCardItemUiCtrl itemUiCtrl = _equippedKaizinCardItemUiList[i].GetComponent<EquippedKaizinCardItemUiCtrl>();
			itemUiCtrl.Init(new EquippedKaizinCardItemUiInitData(i));
			itemUiCtrl.ActivateAndUpdateUi(_equippedKaizinCardDataCvList[i]);
		}

		_unequippedKaizinCardItemUiPl.GetGoList(_unequippedKaizinCardDataCvList.Count, _unequippedKaizinCardItemUiList);
		for (int i = 0; i < _unequippedKaizinCardItemUiList.Count; i++)
		{
			UnequippedKaizinCardItemUiCtrl itemUiCtrl = _unequippedKaizinCardItemUiList[i].GetComponent<UnequippedKaizinCardItemUiCtrl>();
			itemUiCtrl.Init(new UnequippedKaizinCardItemUiInitData(i));
			itemUiCtrl.ActivateAndUpdateUi(_unequippedKaizinCardDataCvList[i]);
		}
	}

	void HandleClickEquippedKaizinCardItemUiEvent(EventArgs eventArgs)
	{
		int index = (eventArgs as CvEventMgr.ClickKaizinCardItemUiEventArgs)._index;
		ClCvEventMgr.SendUnequipKaizinCardEvent(new ClCvEventMgr.UnequipKaizinCardEventArgs(_equippedKaizinCardDataCvList[index]._no));
	}

	void HandleClickUnequippedKaizinCardItemUiEvent(EventArgs eventArgs)
	{
		int index = (eventArgs as CvEventMgr.ClickKaizinCardItemUiEventArgs)._index;
		ClCvEventMgr.SendEquipKaizinCardEvent(new ClCvEventMgr.EquipKaizinCardEventArgs(_unequippedKaizinCardDataCvList[index]._no, _equipSlotIndex));
	}
}
