/*
 * Shows the player's kaizin cards as a paged grid of thumbnail slots, 48 per page by default, and
 * lets the user sort, lock, sell or break them down. Activation requests the card list, and the
 * response handler stores it and calls UpdateUi. UpdateUi sorts the stored list by the sort
 * control's choice, fills the current page's slots, and refreshes the labels, the mode and the
 * selection numbers. In sell or break-down mode, checked thumbnails go into two parallel selection
 * lists: absolute list indices for the current page, and card data keyed by card number. The
 * confirm button validates the selection and asks the user before sending the request, and the
 * sell, lock and break-down responses clear the selection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Entity;
using UnityEngine;

public class InventoryKaizinCardUiCtrl : InventoryBaseUiCtrl {

    /// <summary>
    /// Mode of the grid: None is plain browsing, and the other two enable multi-selection and the
    /// confirm button.
    /// </summary>
    public enum InvenKaizinUiModeType {
        None,
        SellMode,
        BreakDownMode,
    }

    /// <summary>
    /// Loader that supplies the pooled thumbnail GameObjects filled by UpdateUi; it also carries
    /// the draggable panel that gets its position reset.
    /// </summary>
    public PrefabLoader _kaizinCardThumbUiPl;
    public SortUiCtrl _sortUiCtrl;
    public UILabel _countLb;
    public UILabel _pageLb;
    public UIImageButton _modeBt;
    public UILabel _modeLb;
    public UIImageButton _confirmBt;

    /// <summary>
    /// Starts as None, is set by the mode popup, and is read by Sort, UpdateMode, the confirm
    /// handlers and the sell callback.
    /// </summary>
    private InvenKaizinUiModeType _curModeType;
    /// <summary>
    /// Card whose thumbnail was last clicked; the detail popup's sell and lock callbacks act on it.
    /// </summary>
    private KaizinCardDataCv _clickedKaizinCardDataCv;

    /// <summary>
    /// Full card list, sorted in place by Sort; LinkedDeckOrLockKaizinCardBackSort may replace it
    /// with a reordered copy.
    /// </summary>
    private List<KaizinCardDataCv> _kaizinCardDataCvList = new List<KaizinCardDataCv>();
    private List<GameObject> _kaizinCardThumbUiList = new List<GameObject>();
    /// <summary>
    /// Absolute indices into the sorted list for selected cards on the current page only; UpdateUi
    /// rebuilds it from the data list, and its order gives the numbers shown on thumbnails.
    /// </summary>
    private List<int> _selectedKaizinCardIndexList = new List<int>();
    /// <summary>
    /// Selected card data in selection order; this list is sent to the server and survives re-sorts
    /// because cards are matched by _no.
    /// </summary>
    private List<KaizinCardDataCv> _selectedKaizinCardDataCvList = new List<KaizinCardDataCv>();

    private InventoryBaseUiData _uiData;

    /// <summary>
    /// Capacity reported by the server, used only as the right-hand side of the count label.
    /// </summary>
    private int _maxKaizinCardCount;
    /// <summary>
    /// Slots per page; every page-offset calculation (index minus slot count times page) depends on
    /// it.
    /// </summary>
    public int _maxSlotCount = 48;

    /// <summary>
    /// Stays at -1 until activation sets it to 0.
    /// </summary>
    private int _curPage = -1;
    private int _maxPage = 0;

    public override void Init(IUiInitData initData = null) {
        base.Init(initData);

        // Identifies this UI to the base class, so it must be set after base.Init.
        _uiId = UiId.Inventory_KaizinCardUi;

        // Entry order matters: activation selects index 0, so acquire time is the default sort,
        // and UpdateMode checks for the buff action type entry.
        List<ButtonContentsUiData> contentsUiDataList = new List<ButtonContentsUiData>();
        contentsUiDataList.Add(new KaizinCardContentsUiData(KaizinCardSortMethod.AcquireTime, "sort_kaizin_card_by_acquire_time"));
        contentsUiDataList.Add(new KaizinCardContentsUiData(KaizinCardSortMethod.KaizinType, "sort_kaizin_card_by_kaizin_type"));
        contentsUiDataList.Add(new KaizinCardContentsUiData(KaizinCardSortMethod.LvDesOrder, "sort_kaizin_card_by_lv_des"));
        contentsUiDataList.Add(new KaizinCardContentsUiData(KaizinCardSortMethod.LvAscOrder, "sort_kaizin_card_by_lv_asc"));
        contentsUiDataList.Add(new KaizinCardContentsUiData(KaizinCardSortMethod.RarityDesOrder, "sort_kaizin_card_by_rarity_des"));
        contentsUiDataList.Add(new KaizinCardContentsUiData(KaizinCardSortMethod.RarityAscOrder, "sort_kaizin_card_by_rarity_asc"));
        contentsUiDataList.Add(new KaizinCardContentsUiData(KaizinCardSortMethod.OffenseDesOrder, "sort_kaizin_card_by_offense_des"));
        contentsUiDataList.Add(new KaizinCardContentsUiData(KaizinCardSortMethod.GutsAscOrder, "sort_kaizin_card_by_guts_asc"));
        contentsUiDataList.Add(new KaizinCardContentsUiData(KaizinCardSortMethod.CostDesOrder, "sort_kaizin_card_by_cost_des"));
        contentsUiDataList.Add(new KaizinCardContentsUiData(KaizinCardSortMethod.Lock, "sort_kaizin_card_by_lock"));
        contentsUiDataList.Add(new KaizinCardContentsUiData(KaizinCardSortMethod.BuffActionType, "sort_kaizin_card_by_buff_action_type"));
        // The handler is passed by method name, so renaming HandleClickContentsUiEvent breaks
        // sorting from the sort control.
        _sortUiCtrl.Init(new SortUiInitData(contentsUiDataList, "HandleClickContentsUiEvent"));
    }

    protected override void InitEventHandler() {
        base.InitEventHandler();
        // These three are single-handler slots assigned with =, so they replace whatever was
        // there; UninitEventHandler does not clear them.
        CvEventMgr.HandleClickKaizinCardThumbUiEvent = HandleClickKaizinCardThumbUiEvent;
        CvEventMgr.HandleSetCheckedSellCardEvent = HandleSetCheckedSellCardEvent;
        // Sell and lock responses are multicast subscriptions, and each has a matching removal in
        // UninitEventHandler.
        ClCvEventMgr.HandleResSellItemEvent += HandleResSellItemEvent;
        ClCvEventMgr.HandleResLockItemEvent += HandleResLockItemEvent;
        ClCvEventMgr.HandleResBreakDownItemEvent = HandleResBreakDownItemEvent;
    }

    protected override void UninitEventHandler() {
        ClCvEventMgr.HandleResSellItemEvent -= HandleResSellItemEvent;
        ClCvEventMgr.HandleResLockItemEvent -= HandleResLockItemEvent;
        base.UninitEventHandler();
    }

    public override void ActivateAndUpdateAfterMove(IUiData uiData) {
        base.ActivateAndUpdateAfterMove(uiData);

        // Holds the owner reference used by the lock and sell callbacks; it stays null if uiData
        // is not an InventoryBaseUiData, as in InitForTest.
        _uiData = uiData as InventoryBaseUiData;

        // Always reopens on the first page with the first sort entry; the grid is filled only when
        // the list response arrives.
        _curPage = 0;
        _sortUiCtrl.ActivateAndUpdateUi(0);
        ClCvEventMgr.SendReqKaizinCardListEvent(HandleResKaizinCardListEvent);
    }

    public override void Deactivate() {
        _sortUiCtrl.Deactivate();
        // Thumbnails are deactivated before the base deactivation so that no pooled slot keeps
        // showing old card data.
        foreach (var kaizinCardThumbUi in _kaizinCardThumbUiList) {
            kaizinCardThumbUi.GetComponent<InventoryKaizinCardThumbUiCtrl>().Deactivate();
        }
        base.Deactivate();
    }

    /// <summary>
    /// With null, it re-sorts and redraws the stored list, as paging, sort changes and mode changes
    /// do; with a list, it first replaces the stored cards.
    /// </summary>
    public void UpdateUi(List<KaizinCardDataCv> kaizinCardDataCvList = null) {
        // The index list is per page and order-sensitive, so it is rebuilt below from the
        // persistent data list.
        _selectedKaizinCardIndexList.Clear();
        if (kaizinCardDataCvList != null) {
            _kaizinCardDataCvList.Clear();
            _kaizinCardDataCvList.AddRange(kaizinCardDataCvList);
        }
        int kaizinCardDataCvListCount = _kaizinCardDataCvList.Count;

        // sort
        ButtonContentsUiData selectedContentsUiData = _sortUiCtrl.GetSelectedContentsUiData();
        if (selectedContentsUiData != null) {
            KaizinCardContentsUiData kaizinCardContentsUiData = selectedContentsUiData as KaizinCardContentsUiData;
            // Sorting runs on every redraw, so a card list refreshed from the server is always
            // shown in the selected order.
            Sort(kaizinCardContentsUiData._kaizinCardSortMethod);
        }

        // Fetches exactly _maxSlotCount slot objects into the thumbnail list, and the index loops
        // below rely on that count.
        _kaizinCardThumbUiPl.GetGoList(_maxSlotCount, _kaizinCardThumbUiList, null);
        // Page window: with 100 cards on page 2, listIndex starts at 96 and count is clamped from
        // 144 to 100, so 4 slots are filled and the second loop deactivates slots 4 to 47.
        int listIndex = _maxSlotCount * _curPage;
        int count = listIndex + _maxSlotCount;
        if (count >= kaizinCardDataCvListCount) {
            count = kaizinCardDataCvListCount;
        }
        int goUiIndex = 0;
        for (; listIndex < count; listIndex++) {
            InventoryKaizinCardThumbUiCtrl kaizinCardThumbUiCtrl = _kaizinCardThumbUiList[goUiIndex].GetComponent<InventoryKaizinCardThumbUiCtrl>();
            kaizinCardThumbUiCtrl.Init();
            if (listIndex < kaizinCardDataCvListCount) {
                KaizinCardDataCv kaizinCardDataCv = _kaizinCardDataCvList[listIndex];
                kaizinCardThumbUiCtrl.ActivateAndUpdateUi(kaizinCardDataCv);
                // The slot keeps its absolute list index, and the check event reports this index
                // back to HandleSetCheckedSellCardEvent.
                kaizinCardThumbUiCtrl._slotIndex = listIndex;
                // Re-selects by card number, so checked state follows a card to its new position
                // after a re-sort, but only while the card is on the current page.
                if (IsSelectedKaizinCard(kaizinCardDataCv._no)) {
                    _selectedKaizinCardIndexList.Add(listIndex);
                    kaizinCardThumbUiCtrl.isChecked = true;
                }
            } else {
                kaizinCardThumbUiCtrl.Deactivate();
            }
            goUiIndex++;
        }

        // Hides the slots past the last card of the page.
        for (; goUiIndex < _maxSlotCount; goUiIndex++) {
            InventoryKaizinCardThumbUiCtrl kaizinCardThumbUiCtrl = _kaizinCardThumbUiList[goUiIndex].GetComponent<InventoryKaizinCardThumbUiCtrl>();
            kaizinCardThumbUiCtrl.Deactivate();
        }

        // Integer division: 48 cards give 0, 49 give 1, and an empty list gives (0 - 1) / 48 = 0
        // because C# truncates toward zero, so the label reads 1/1.
        _maxPage = (kaizinCardDataCvListCount - 1) / _maxSlotCount;

        _pageLb.text = CapDbMgr.GetCap("string_slash_string", _curPage + 1, _maxPage + 1);
        _countLb.text = CapDbMgr.GetCap("string_slash_string_no_space", _kaizinCardDataCvList.Count, _maxKaizinCardCount);

        // UpdateMode and the numbering must run after the slots are filled, because both address
        // the slots just populated.
        UpdateInfoRotation();
        UpdateMode();
        UpdateKaizinCardItemUiSelectedNo();

        // Unity UIGrid(bug) 처리
        UIDraggablePanel uiDraggablePanel = _kaizinCardThumbUiPl.gameObject.GetComponent<UIDraggablePanel>();
        if (uiDraggablePanel != null) {
            uiDraggablePanel.ResetPosition();
        }
    }

    public override void Reset() {
        base.Reset();
        _clickedKaizinCardDataCv = null;
        _selectedKaizinCardIndexList.Clear();
        _selectedKaizinCardDataCvList.Clear();
    }

    /// <summary>
    /// Sorts in place with a comparer from ClientViewFunc; an enum value with no case leaves the
    /// order unchanged.
    /// </summary>
    private void Sort(KaizinCardSortMethod kaizinCardSortMethod) {
        switch (kaizinCardSortMethod) {
            case KaizinCardSortMethod.AcquireTime:
                _kaizinCardDataCvList.Sort(ClientViewFunc.CompareKaizinCardByAcquireTime);
                break;
            case KaizinCardSortMethod.KaizinType:
                _kaizinCardDataCvList.Sort(ClientViewFunc.CompareKaizinCardByKaizinType);
                break;
            case KaizinCardSortMethod.LvDesOrder:
                _kaizinCardDataCvList.Sort(ClientViewFunc.CompareKaizinCardByLvDesOrder);
                break;
            case KaizinCardSortMethod.LvAscOrder:
                _kaizinCardDataCvList.Sort(ClientViewFunc.CompareKaizinCardByLvAscOrder);
                break;
            case KaizinCardSortMethod.RarityDesOrder:
                _kaizinCardDataCvList.Sort(ClientViewFunc.CompareKaizinCardByRarityDesOrder);
                break;
            case KaizinCardSortMethod.RarityAscOrder:
                _kaizinCardDataCvList.Sort(ClientViewFunc.CompareKaizinCardByRarityAscOrder);
                break;
            case KaizinCardSortMethod.OffenseDesOrder:
                _kaizinCardDataCvList.Sort(ClientViewFunc.CompareKaizinCardByOffenseDesOrder);
                break;
            case KaizinCardSortMethod.GutsAscOrder:
                _kaizinCardDataCvList.Sort(ClientViewFunc.CompareKaizinCardByGutsAscOrder);
                break;
            case KaizinCardSortMethod.CostDesOrder:
                _kaizinCardDataCvList.Sort(ClientViewFunc.CompareKaizinCardByCostDesOrder);
                break;
            case KaizinCardSortMethod.Lock:
                _kaizinCardDataCvList.Sort(ClientViewFunc.CompareKaizinCardByLock);
                break;
            case KaizinCardSortMethod.BuffActionType:
                _kaizinCardDataCvList.Sort(ClientViewFunc.CompareKaizinCardByBuffActionType);
                break;
        }

        // In sell or break-down mode, protected cards are pushed to the end so selectable cards
        // come first, unless the user sorted by lock status explicitly.
        if (_curModeType != InvenKaizinUiModeType.None && kaizinCardSortMethod != KaizinCardSortMethod.Lock) {
            LinkedDeckOrLockKaizinCardBackSort();
        }
    }

    /// <summary>
    /// Sets the mode label, shows the confirm button only in sell or break-down mode, and toggles
    /// selection mode on the thumbnails.
    /// </summary>
    private void UpdateMode() {
        bool activated = false;
        NGUITools.SetActive(_confirmBt.gameObject, false);

        if (_curModeType == InvenKaizinUiModeType.SellMode) {
            activated = true;
            _modeLb.text = CapDbMgr.GetCap("inventory_sellmode");

            NGUITools.SetActive(_confirmBt.gameObject, true);
        } else if (_curModeType == InvenKaizinUiModeType.BreakDownMode) {
            activated = true;
            _modeLb.text = CapDbMgr.GetCap("break_down_mode");

            NGUITools.SetActive(_confirmBt.gameObject, true);
        } else {
            _modeLb.text = CapDbMgr.GetCap("inventory_mode");
        }

        ButtonContentsUiData selectedContentsUiData = _sortUiCtrl.GetSelectedContentsUiData();
        KaizinCardContentsUiData kaizinCardContentsUiData = selectedContentsUiData as KaizinCardContentsUiData;
        // Sorting by buff action type switches the info rotator to index 2, the third caption
        // added in InitInfoRotation.
        if (kaizinCardContentsUiData._kaizinCardSortMethod == KaizinCardSortMethod.BuffActionType) {
            ChangeRotatorBt(2);
        }

        // SetMode is applied only to slots whose index is below the total card count.
        for (int i = 0; i < _kaizinCardThumbUiList.Count; i++) {
            InventoryKaizinCardThumbUiCtrl kaizinCardThumbUiCtrl = _kaizinCardThumbUiList[i].GetComponent<InventoryKaizinCardThumbUiCtrl>();
            if (i < _kaizinCardDataCvList.Count) {
                kaizinCardThumbUiCtrl.SetMode(activated);
            }
        }
    }

    /// <summary>
    /// Numbers the selected thumbnails 1, 2, 3 in selection order; absolute index 50 on page 1 maps
    /// to slot 50 - 48 = 2.
    /// </summary>
    private void UpdateKaizinCardItemUiSelectedNo() {
        for (int i = 0; i < _selectedKaizinCardIndexList.Count; i++) {
            int selectedNo = i + 1;

            int index = _selectedKaizinCardIndexList[i];
            int cardThumbUiIndex = index - _maxSlotCount * _curPage;
            GameObject cardThumbUi = _kaizinCardThumbUiList[cardThumbUiIndex];
            cardThumbUi.GetComponent<InventoryKaizinCardThumbUiCtrl>().UpdateSelectedNo(selectedNo);
        }
    }

    /// <summary>
    /// Matches on _no rather than object identity, so the check still works after the server sends
    /// fresh card objects.
    /// </summary>
    public bool IsSelectedKaizinCard(long kaizinCardNo) {
        int findIndex = _selectedKaizinCardDataCvList.FindIndex(delegate(KaizinCardDataCv tempKaizinCardDataCv) {
            return tempKaizinCardDataCv._no == kaizinCardNo;
        });

        return findIndex != -1;
    }

    /// <summary>
    /// Both lists grow together; the data comes from the thumbnail in that slot, so the index must
    /// belong to the current page.
    /// </summary>
    private void AddSelectedSellKaizinCard(int index) {
        _selectedKaizinCardIndexList.Add(index);

        int cardThumbUiIndex = index - _maxSlotCount * _curPage;
        GameObject cardThumbUi = _kaizinCardThumbUiList[cardThumbUiIndex];

        InventoryKaizinCardThumbUiCtrl inventoryKaizinCardThumbUiCtrl = cardThumbUi.GetComponent<InventoryKaizinCardThumbUiCtrl>();
        _selectedKaizinCardDataCvList.Add(inventoryKaizinCardThumbUiCtrl._kaizinCardItemUiCtrl._kaizinCardDataCv);
    }

    /// <summary>
    /// Removes the index entry and every data entry with the same card number; an index that is not
    /// selected changes nothing.
    /// </summary>
    private void RemoveSelectedSellKaizinCard(int removedSellKaizinCardIndex) {
        int findIndex = _selectedKaizinCardIndexList.FindIndex(delegate(int tempIndex) {
            return tempIndex == removedSellKaizinCardIndex;
        });

        if (findIndex != -1) {
            _selectedKaizinCardIndexList.RemoveAt(findIndex);
            _selectedKaizinCardDataCvList.RemoveAll(c => c._no == _kaizinCardDataCvList[removedSellKaizinCardIndex]._no);
        }
    }

    private void ResetAllKaizinCardThumbUiSelectedNo() {
        foreach (GameObject cardThumbUi in _kaizinCardThumbUiList) {
            InventoryKaizinCardThumbUiCtrl inventoryKaizinCardThumbUiCtrl = cardThumbUi.GetComponent<InventoryKaizinCardThumbUiCtrl>();
            inventoryKaizinCardThumbUiCtrl.ResetSelectedNo();
        }
    }

    /// <summary>
    /// Clears both selection lists, the numbers and the checkboxes, but only when something is
    /// selected; the card order and the mode stay as they are.
    /// </summary>
    private void ResetModeData() {
        if (_selectedKaizinCardDataCvList.Count > 0) {
            _selectedKaizinCardIndexList.Clear();
            _selectedKaizinCardDataCvList.Clear();
            ResetAllKaizinCardThumbUiSelectedNo();

            foreach (var kaizinCardThumbUi in _kaizinCardThumbUiList) {
                var inventoryKaizinCardThumbUiCtrl = kaizinCardThumbUi.GetComponent<InventoryKaizinCardThumbUiCtrl>();
                inventoryKaizinCardThumbUiCtrl.isChecked = false;
            }
        }
    }

    #region callback

    protected void HandleResKaizinCardListEvent(EventArgs eventArgs) {
        ClCvEventMgr.ResKaizinCardListEventArgs resKaizinCardListEventArgs = eventArgs as ClCvEventMgr.ResKaizinCardListEventArgs;

        // Unity UIGrid(bug) 처리
        _kaizinCardThumbUiPl.GetComponent<UIDraggablePanel>().ResetPosition();

        // Stored before UpdateUi so the count label shows the new capacity.
        _maxKaizinCardCount = resKaizinCardListEventArgs._maxKaizinCardCount;
        UpdateUi(resKaizinCardListEventArgs._kaizinCardEquipDataCvList);
    }

    private void HandleResSellItemEvent(EventArgs eventArgs) {
        // Sell and lock responses only clear the selection here, and this handler does not request
        // the list again.
        ResetModeData();
    }

    private void HandleResLockItemEvent(EventArgs eventArgs) {
        ResetModeData();
    }

    public void HandleResBreakDownItemEvent(EventArgs eventArgs) {
        ClCvEventMgr.ResBreakDownItemEventArgs resBreakDownItemEventArgs = eventArgs as ClCvEventMgr.ResBreakDownItemEventArgs;

        // Clears the selection, refreshes the top menu, then queues a popup listing the returned
        // item stacks.
        ResetModeData();
        CvEventMgr.SendUpdateTopMenuUiEvent();

        PopUpUiData popUpUiData = new BreakDownResultPopUpUiData(resBreakDownItemEventArgs._normalItemStacks);
        CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(popUpUiData));
    }

    private void HandleClickKaizinCardThumbUiEvent(EventArgs eventArgs) {
        CvEventMgr.ClickKaizinCardThumbUiEventArgs clickKaizinCardThumbUiEventArgs = eventArgs as CvEventMgr.ClickKaizinCardThumbUiEventArgs;
        _clickedKaizinCardDataCv = clickKaizinCardThumbUiEventArgs._kaizinCardDataCv;

        // The sell button is always offered, and ClickSellBtCb decides later whether the card can
        // be sold; the lock button label follows the card's current lock state.
        List<BtData> btDataList = new List<BtData>();
        btDataList.Add(new BtData("sell_bt_name", ClickSellBtCb));

        if (_clickedKaizinCardDataCv._isLock) {
            btDataList.Add(new BtData("card_unlock", ClickLockBtCb));
        } else {
            btDataList.Add(new BtData("card_lock", ClickLockBtCb));
        }

        PopUpUiData popUpUiData = new KaizinCardDetailInfoUiData(GetRootUiCtrl()._curSceneUiId, _clickedKaizinCardDataCv, btDataList);
        CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(popUpUiData));
    }

    /// <summary>
    /// The event carries the slot's absolute index and the new checked state, and handles one
    /// checkbox toggle in selection mode.
    /// </summary>
    private void HandleSetCheckedSellCardEvent(EventArgs eventArgs) {
        CvEventMgr.SetCheckedSellCardEventArgs setCheckedSellCardEventArgs = eventArgs as CvEventMgr.SetCheckedSellCardEventArgs;
        if (setCheckedSellCardEventArgs._isChecked) {
            // The limit counts only current-page indices; at the limit it sends the check-fail
            // event and shows a message, and nothing is added.
            if (_selectedKaizinCardIndexList.Count < ClientLogicConst._data.MaxSellCardCount) {
                AddSelectedSellKaizinCard(setCheckedSellCardEventArgs._index);
            } else {
                CvEventMgr.SendResCheckFailSellCardEvent();

                string capCommonMessageBase = CapDbMgr.GetCap("material_cards_are_full");
                ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(capCommonMessageBase);
            }
        } else {
            RemoveSelectedSellKaizinCard(setCheckedSellCardEventArgs._index);
        }

        // All numbers are cleared and reassigned, so unchecking the second of three selections
        // renumbers the third card to 2.
        ResetAllKaizinCardThumbUiSelectedNo();
        UpdateKaizinCardItemUiSelectedNo();
    }

    /// <summary>
    /// Called by name from the sort control when a sort entry is chosen.
    /// </summary>
    public void HandleClickContentsUiEvent() {
        StartCoroutine(UpdateUiAfterLoading());
    }

    /// <summary>
    /// Shows the connecting popup, waits the configured display time, redraws with the stored list,
    /// then hides the popup; the redraw is delayed by at least that time.
    /// </summary>
    private IEnumerator UpdateUiAfterLoading() {
        CvEventMgr.SendActivateSceneConnectingPopUpUiEvent();
        yield return new WaitForSeconds(ClientViewConst._setting._DisplayConnectingUiTime);
        UpdateUi();
        CvEventMgr.SendDeactivateSceneConnectingPopUpUiEvent();
    }

    private void HandleClickModeBt() {
        ClientViewConst._soundMgrCtrl.OneShotPlay("system_comfirm");
        // From None, the user picks a mode in a three-button popup; each mode button sets the mode
        // and redraws after the loading delay.
        if (_curModeType == InvenKaizinUiModeType.None) {
            string infoText = CapDbMgr.GetCap("select_inven_mode");
            List<BtData> btDataList = new List<BtData>();
            btDataList.Add(new BtData("cancel"));
            btDataList.Add(new BtData("inventory_sellmode", delegate() {
                _curModeType = InvenKaizinUiModeType.SellMode;
                ClientViewConst._soundMgrCtrl.OneShotPlay("system_comfirm");
                StartCoroutine(UpdateUiAfterLoading());
            }));
            btDataList.Add(new BtData("break_down_mode", delegate() {
                _curModeType = InvenKaizinUiModeType.BreakDownMode;
                ClientViewConst._soundMgrCtrl.OneShotPlay("system_comfirm");
                StartCoroutine(UpdateUiAfterLoading());
            }));

            // This extra delegate resets the mode display and the selection, then redraws.
            PopUpUiData popUpUiData = new ThreeBtMsgPopUpUiData(infoText, btDataList, delegate() {
                UpdateMode();
                ResetModeData();
                StartCoroutine(UpdateUiAfterLoading());
            });
            CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(popUpUiData));
        } else {
            // From either selection mode it returns straight to None and clears the selection
            // without redrawing, so the order with protected cards moved back remains until the
            // next UpdateUi.
            _curModeType = InvenKaizinUiModeType.None;
            UpdateMode();
            ResetModeData();
        }
    }

    private void HandleClickResetSellItemsBt() {
        ResetModeData();
    }

    private void HandleClickConfirmBt() {
        ClientViewConst._soundMgrCtrl.OneShotPlay("system_comfirm");
        // Nothing happens with an empty selection, apart from the click sound.
        if (_selectedKaizinCardDataCvList.Count <= 0) {
            return;
        }
        if (_curModeType == InvenKaizinUiModeType.SellMode) {
            HandleClickConfirmBtBySellMode();

        } else if (_curModeType == InvenKaizinUiModeType.BreakDownMode) {
            HandleClickConfirmBtByBreakDownMode();
        }
    }

    /// <summary>
    /// Scans the selection: the first equipped, deck-linked or locked card blocks the whole sale;
    /// otherwise it adds each card's level-adjusted price and flags rarity at or above the warning
    /// threshold.
    /// </summary>
    private void HandleClickConfirmBtBySellMode() {
        bool onLock = false;
        bool onRarityWarning = false;
        int sellPrice = 0; // 판매 가이드 경고 추가로 인해 추가
        foreach (var selectedSellKaizinItemData in _selectedKaizinCardDataCvList) {
            if (selectedSellKaizinItemData._isEquipped || selectedSellKaizinItemData._isLinkedByDeck || selectedSellKaizinItemData._isLock) {
                onLock = true;
                break;
            }

            KaizinCardDbData kaizinCardDbData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(selectedSellKaizinItemData._id);
            if (kaizinCardDbData.maxRarityType >= ClientLogicConst._data.RarityToWarning) {
                onRarityWarning = true;
            }

            sellPrice += KaizinCardDbMgr.GetSellPriceIncludeLv(selectedSellKaizinItemData._id, selectedSellKaizinItemData._extLv, selectedSellKaizinItemData._accCal);
        }

        if (!onLock) {
            List<BtData> btDataList = new List<BtData>();
            btDataList.Add(new BtData("confirm", HandleClickSellConfirmBtCb));
            btDataList.Add(new BtData("cancel"));

            // 판매 가이드 경고 추가
            string infoText = CapDbMgr.GetCap("confirm_sell_inventory_item", sellPrice.ToString());
            // The NGUI color tag shows the high-rarity warning in red on a new line.
            if (onRarityWarning) {
                infoText += string.Format("\n[FF0000]{0}", CapDbMgr.GetCap("warning_high_rarity"));
            }
            // 판매 가이드 경고 추가

            PopUpUiData popUpUiData = new MsgPopUpUiData(UiId.PopUpUi_Msg, infoText, btDataList);
            CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(popUpUiData));
        } else {
            string cap = CapDbMgr.GetCap("can_not_sell_equipped_card");
            ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(cap);
        }
    }

    /// <summary>
    /// Same blocking and rarity checks as the sell path, but the prompt shows the number of
    /// selected cards instead of a price.
    /// </summary>
    private void HandleClickConfirmBtByBreakDownMode() {
        bool onLock = false;
        bool onRarityWarning = false;
        foreach (var selectedSellKaizinItemData in _selectedKaizinCardDataCvList) {
            if (selectedSellKaizinItemData._isEquipped || selectedSellKaizinItemData._isLinkedByDeck || selectedSellKaizinItemData._isLock) {
                onLock = true;
                break;
            }

            KaizinCardDbData kaizinCardDbData = KaizinCardDbMgr.Instance.GetKaizinCardDbData(selectedSellKaizinItemData._id);
            if (kaizinCardDbData.maxRarityType >= ClientLogicConst._data.RarityToWarning) {
                onRarityWarning = true;
            }
        }

        if (!onLock) {
            List<BtData> btDataList = new List<BtData>();
            btDataList.Add(new BtData("confirm", HandleClickBreakDownConfirmBtCb));
            btDataList.Add(new BtData("cancel"));

            string infoText = CapDbMgr.GetCap("do_break_down_card", _selectedKaizinCardDataCvList.Count);
            if (onRarityWarning) {
                infoText += string.Format("\n[FF0000]{0}", CapDbMgr.GetCap("warning_high_rarity"));
            }

            PopUpUiData popUpUiData = new MsgPopUpUiData(UiId.PopUpUi_Msg, infoText, btDataList);
            CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(popUpUiData));
        } else {
            string cap = CapDbMgr.GetCap("can_not_break_down_equipped_card");
            ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(cap);
        }
    }

    public void HandleClickInvenExtesionBt() {
        PopUpUiData popUpUiData = new PopUpUiData(UiId.PopUpUi_InvenExtensionUi);
        CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(popUpUiData));
    }

    /// <summary>
    /// Reset clears the selection before the move, so checked cards do not carry across pages; the
    /// page is clamped at 0.
    /// </summary>
    public void HandleClickPrevPageBt() {
        Reset();

        int page = _curPage - 1;
        if (page < 0) {
            page = 0;
        }

        _curPage = page;
        UpdateUi();
    }

    /// <summary>
    /// Clamps at _maxPage, so clicking on the last page just redraws it.
    /// </summary>
    public void HandleClickNextPageBt() {
        Reset();

        int page = _curPage + 1;
        if (page > _maxPage) {
            // _maxPage is 0 until the first list arrives, and UpdateUi runs every time this is
            // clicked.
            page = _maxPage;
        }

        _curPage = page;
        UpdateUi();
    }

    #endregion

    #region popup gui callback

    private void ClickEquipBtCb() {
        if (_clickedKaizinCardDataCv._isEquipped) {
            ClCvEventMgr.SendUnequipKaizinCardEvent(new ClCvEventMgr.UnequipKaizinCardEventArgs(_clickedKaizinCardDataCv._no));
        } else {
            ClCvEventMgr.SendEquipKaizinCardEvent(new ClCvEventMgr.EquipKaizinCardEventArgs(_clickedKaizinCardDataCv._no, -1, true));
        }
    }

    /// <summary>
    /// Opens the detail popup with no buttons, through the direct popup event rather than the
    /// queued one.
    /// </summary>
    protected void ClickDetailInfoBtCb() {
        PopUpUiData popUpUiData = new KaizinCardDetailInfoUiData(GetRootUiCtrl()._curSceneUiId, _clickedKaizinCardDataCv, null);
        CvEventMgr.SendActivatePopUpEvent(new CvEventMgr.ActivatePopUpEventArgs(popUpUiData));
    }

    /// <summary>
    /// Single-card sale from the detail popup is stricter than the multi-select check: supporter
    /// cards and cards with any lock type are also refused.
    /// </summary>
    private void ClickSellBtCb() {
        if (!_clickedKaizinCardDataCv._isEquipped && !_clickedKaizinCardDataCv._isLinkedByDeck && !_clickedKaizinCardDataCv._isLock && _clickedKaizinCardDataCv._supporterType == SupporterType.None &&
            _clickedKaizinCardDataCv._lockType == KaizinCardLockType.None) {
            List<BtData> btDataList = new List<BtData>();
            btDataList.Add(new BtData("confirm", HandleClickSellConfirmBtCb));
            btDataList.Add(new BtData("cancel"));

            int sellPrice = KaizinCardDbMgr.GetSellPriceIncludeLv(_clickedKaizinCardDataCv._id, _clickedKaizinCardDataCv._extLv, _clickedKaizinCardDataCv._accCal);
            string infoText = CapDbMgr.GetCap("confirm_sell_inventory_item", sellPrice.ToString());
            PopUpUiData popUpUiData = new MsgPopUpUiData(UiId.PopUpUi_Msg, infoText, btDataList);
            CvEventMgr.SendActivatePopUpEvent(new CvEventMgr.ActivatePopUpEventArgs(popUpUiData));
        } else {
            // Message priority: a supporter base card is reported first, then a supporter lock,
            // and every other refusal (equipped, deck-linked, locked or another lock type) gets
            // the equipped-card message.
            string capKeyString = null;
            if (_clickedKaizinCardDataCv._supporterType != SupporterType.None) {
                capKeyString = "can_not_sell_supporter_base_card";
            } else if (_clickedKaizinCardDataCv._lockType == KaizinCardLockType.Supporter) {
                capKeyString = "can_not_sell_supporter";
            } else {
                capKeyString = "can_not_sell_equipped_card";
            }

            string infoText = CapDbMgr.GetCap(capKeyString);
            PopUpUiData popUpUiData = new MsgPopUpUiData(UiId.PopUpUi_Msg, infoText);
            CvEventMgr.SendActivatePopUpEvent(new CvEventMgr.ActivatePopUpEventArgs(popUpUiData));
        }
    }

    private void ClickLockBtCb() {
        // Locking goes through the owning inventory scene controller, which needs _uiData to be
        // set by activation.
        InventorySceneUiCtrl inventorySceneUiCtrl = _uiData._ownerCtrl as InventorySceneUiCtrl;
        inventorySceneUiCtrl.HandleLockItem(_clickedKaizinCardDataCv._no);
    }

    #endregion

    /// <summary>
    /// The caption order defines the rotation indices 0 to 2 that UpdateInfoRotation passes to each
    /// thumbnail.
    /// </summary>
    protected override void InitInfoRotation() {
        _infoCategoryLbCapIdList.Add(CapDbMgr.GetCap("inven_info_rotation_default"));
        _infoCategoryLbCapIdList.Add(CapDbMgr.GetCap("inven_info_rotation_atk_def"));
        _infoCategoryLbCapIdList.Add(CapDbMgr.GetCap("kaizin_card_buff"));

        _maxInfoRotationCount = _infoCategoryLbCapIdList.Count;
        _currentInfoRotation = 0;
    }

    /// <summary>
    /// Only active thumbnails are updated, so hidden slots keep stale info until they are filled
    /// again.
    /// </summary>
    protected override void UpdateInfoRotation() {
        _infoRotatorBt._infoCategoryLb.text = _infoCategoryLbCapIdList[_currentInfoRotation];

        for (int i = 0; i < _kaizinCardThumbUiList.Count; i++) {
            InventoryKaizinCardThumbUiCtrl inventoryKaizinCardThumbUiCtrl = _kaizinCardThumbUiList[i].GetComponent<InventoryKaizinCardThumbUiCtrl>();
            if (inventoryKaizinCardThumbUiCtrl.IsActive()) {
                inventoryKaizinCardThumbUiCtrl._kaizinCardItemUiCtrl.UpdateUiByInfoRotation(_currentInfoRotation);
            }
        }
    }

    //사운드 추가
    private void HandleClickSellConfirmBtCb() {
        ClientViewConst._soundMgrCtrl.OneShotPlay("item_money");
        List<long> kaizinCardNoList = new List<long>();
        // In sell mode the whole selection is sold; in any other mode this was reached from the
        // single-card sell prompt, so only the clicked card is sold.
        if (_curModeType == InvenKaizinUiModeType.SellMode) {
            foreach (var selectedSellKaizinItemData in _selectedKaizinCardDataCvList) {
                kaizinCardNoList.Add(selectedSellKaizinItemData._no);
            }
        } else {
            kaizinCardNoList.Add(_clickedKaizinCardDataCv._no);
        }

        InventorySceneUiCtrl inventorySceneUiCtrl = _uiData._ownerCtrl as InventorySceneUiCtrl;
        inventorySceneUiCtrl.HandleSellItem(kaizinCardNoList);
    }

    //사운드 추가
    private void HandleClickBreakDownConfirmBtCb() {
        ClientViewConst._soundMgrCtrl.OneShotPlay("item_buy");
        List<long> kaizinCardNoList = new List<long>();
        foreach (var selectedSellKaizinItemData in _selectedKaizinCardDataCvList) {
            kaizinCardNoList.Add(selectedSellKaizinItemData._no);
        }

        ClCvEventMgr.SendReqBreakDownItemEvent(new ClCvEventMgr.ReqBreakDownItemEventArgs(kaizinCardNoList));
    }

    /// <summary>
    /// Stable partition: deck-linked, locked, supporter or lock-typed cards go to the end, and both
    /// groups keep their sorted order.
    /// </summary>
    private void LinkedDeckOrLockKaizinCardBackSort() {
        List<KaizinCardDataCv> tempKaizinCardDataCvList = new List<KaizinCardDataCv>();
        List<KaizinCardDataCv> tempInstallKaizinCardDataCvList = new List<KaizinCardDataCv>();

        foreach (KaizinCardDataCv tempKaizinCardDataCv in _kaizinCardDataCvList) {
            if (tempKaizinCardDataCv._isLinkedByDeck ||
                tempKaizinCardDataCv._isLock ||
                tempKaizinCardDataCv._supporterType != SupporterType.None ||
                tempKaizinCardDataCv._lockType != KaizinCardLockType.None) {
                tempInstallKaizinCardDataCvList.Add(tempKaizinCardDataCv);
            } else {
                tempKaizinCardDataCvList.Add(tempKaizinCardDataCv);
            }
        }
        // The list reference is replaced only when at least one card was moved; otherwise the
        // sorted list stays as it is.
        if (tempInstallKaizinCardDataCvList.Count > 0) {
            tempKaizinCardDataCvList.AddRange(tempInstallKaizinCardDataCvList);
            _kaizinCardDataCvList = tempKaizinCardDataCvList;
        }
    }

    protected override void InitForTest() {
        base.InitForTest();

        // Replaces the list request with a stub that answers right away with six sample cards and
        // a capacity of 6, so the screen can run without a server.
        ClCvEventMgr.HandleReqKaizinCardListEvent = delegate(EventArgs eventArgs) {
            List<KaizinCardDataCv> kaizinCardDataCvList = new List<KaizinCardDataCv>();
            kaizinCardDataCvList.Add(new KaizinCardDataCv(1, 11000001, true, null, 0, 1, 0, 0, false, SupporterType.None, null, KaizinCardLockType.None));
            kaizinCardDataCvList.Add(new KaizinCardDataCv(2, 13100001, false, null, 0, 2, 0, 0, false, SupporterType.None, null, KaizinCardLockType.None));
            kaizinCardDataCvList.Add(new KaizinCardDataCv(3, 13200001, false, null, 0, 3, 0, 0, false, SupporterType.None, null, KaizinCardLockType.None));
            kaizinCardDataCvList.Add(new KaizinCardDataCv(4, 13100002, false, null, 0, 4, 0, 0, false, SupporterType.None, null, KaizinCardLockType.None));
            kaizinCardDataCvList.Add(new KaizinCardDataCv(5, 11000001, false, null, 0, 5, 0, 0, false, SupporterType.None, null, KaizinCardLockType.None));
            kaizinCardDataCvList.Add(new KaizinCardDataCv(6, 11000001, false, null, 0, 6, 0, 0, false, SupporterType.None, null, KaizinCardLockType.None));
            ClCvEventMgr.SendResKaizinCardListEvent(new ClCvEventMgr.ResKaizinCardListEventArgs(kaizinCardDataCvList, 6));
        };

        Init();
        // Activating with null leaves _uiData null, so the lock and sell callbacks cannot reach an
        // owner in this test setup.
        ActivateAndUpdateAfterMove(null);
    }
}
