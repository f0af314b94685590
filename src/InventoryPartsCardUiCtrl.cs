/*
 * Shows the player's parts cards as a sortable grid of thumbnail slots and lets them be equipped,
 * unequipped or sold, one at a time or as a batch. On activation it requests the card list, and
 * the response goes through UpdateUi. UpdateUi copies the list, sorts it by the sort control's
 * selected method, fills pooled slots, then reapplies info rotation, sell mode and selection
 * numbers. Batch selections are held twice: as card data matched by _no, and as slot indexes in
 * selection order, which UpdateUi rebuilds after each re-sort. Thumbnail clicks open a popup whose
 * buttons call back into the equip and sell callbacks.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// InventoryPartsCardUiCtrl
/// </summary>
public class InventoryPartsCardUiCtrl : InventoryBaseUiCtrl {
	// インベントリカード一覧
	public PrefabLoader _partsCardThumbUiPl;

	// ソートUI制御モジュール
	public SortUiCtrl _sortUiCtrl;

	// カード数
	public UILabel _countLb;

	// カードを売るかどうか
	public UICheckbox _sellModeBt;

	// 売却することでチェックしたカードを売る/押した時に現れるボタン
	public UIImageButton _confirmBt;

	// クリックされたカードのデータ
	private PartsCardDataCv _clickedPartsCardDataCv;

	// 売却したいカードが何枚目のカードか
	private List<int> _selectedPartsCardIndexList = new List<int>();

	// 売却したいカードデータのリスト
	private List<PartsCardDataCv> _selectedPartsCardDataCvList = new List<PartsCardDataCv>();

	// カード一覧のUI
	private List<GameObject> _partsCardThumbUiList = new List<GameObject>();

	// カードリスト
	private List<PartsCardDataCv> _partsCardDataCvList = new List<PartsCardDataCv>();

	// UiData
	private InventoryBaseUiData _uiData;
	
	// ======================================================
	// Protected Inherited
	// ======================================================
	public override void Init(IUiInitData initData = null) {
		base.Init(initData);

		// ボタンデータリスト、押されたらコントローラーに制御を返す。
		// ソート
		List<ButtonContentsUiData> buttonContentsUiDataList = new List<ButtonContentsUiData>();
		// These five entries reach the sort control in this order; each pairs the
		// PartsCardSortMethod that Sort switches on with a caption id.
		buttonContentsUiDataList.Add(new PartsCardContentsUiData(PartsCardSortMethod.AcquireTime, "sort_kaizin_card_by_acquire_time"));
		buttonContentsUiDataList.Add(new PartsCardContentsUiData(PartsCardSortMethod.Offense, "sort_kaizin_card_by_offense_first"));
		buttonContentsUiDataList.Add(new PartsCardContentsUiData(PartsCardSortMethod.Defense, "sort_kaizin_card_by_defense_first"));
		buttonContentsUiDataList.Add(new PartsCardContentsUiData(PartsCardSortMethod.Bc, "sort_kaizin_card_by_bc_first"));
		buttonContentsUiDataList.Add(new PartsCardContentsUiData(PartsCardSortMethod.Category, "sort_kaizin_card_by_category_first"));
		// The handler is named by a string here, so this literal has to keep matching
		// HandleClickContentsUiEvent; renaming the method would not be caught by the compiler.
		this._sortUiCtrl.Init(new SortUiInitData(buttonContentsUiDataList, "HandleClickContentsUiEvent"));
		// 売却モードを解除しておく
		this._sellModeBt.isChecked = false;
	}

	// イベントハンドラ初期化
	protected override void InitEventHandler() {
		base.InitEventHandler();
		// Plain assignment replaces whatever handler was set before, and UninitEventHandler does
		// not clear these two, unlike the sell response below.
		CvEventMgr.HandleClickPartsCardThumbUiEvent = HandleClickPartsCardThumbUiEvent;
		CvEventMgr.HandleSetCheckedSellPartsEvent = HandleSetCheckedSellPartsEvent;
		// Added with += and removed with -= in UninitEventHandler, so each init has to be paired
		// with one uninit or the handler runs more than once.
		ClCvEventMgr.HandleResSellItemEvent += this.HandleResSellItemEvent;
	}

	// イベントハンドラ解除
	protected override void UninitEventHandler() {
		ClCvEventMgr.HandleResSellItemEvent -= this.HandleResSellItemEvent;
		base.UninitEventHandler();
	}

	// 移動開始時から最後まで
	public override void ActivateAndUpdateAfterMove(IUiData uiData) {
		base.ActivateAndUpdateAfterMove(uiData);
		this._sortUiCtrl.ActivateAndUpdateUi(0);
		// The cast leaves _uiData null for any other IUiData, including the null passed by
		// InitForTest; selling through HandleClickConfirmBtCb needs its _ownerCtrl to be an
		// InventorySceneUiCtrl.
		this._uiData = uiData as InventoryBaseUiData;

		// パーツカードリストを要求
		ClCvEventMgr.SendReqPartsCardListEvent(HandleResPartsCardListEvent, null);
	}

	// 非アクティブ化
	public override void Deactivate() {
		this._sortUiCtrl.Deactivate();
		base.Deactivate();
	}
	
	// ======================================================
	// Public
	// ======================================================
	public void UpdateUi(List<PartsCardDataCv> partsCardDataCvList = null) {
		// 元に戻して置く
		this._selectedPartsCardIndexList.Clear();

		// 追加
		if (partsCardDataCvList != null) {
			// Only a non-null argument replaces the stored list; a call with no argument, as from
			// the sort button, re-sorts and redraws the cards already held.
			this._partsCardDataCvList.Clear();
			this._partsCardDataCvList.AddRange(partsCardDataCvList);
		}

		// ソート
		ButtonContentsUiData buttonContentsUiData = this._sortUiCtrl.GetSelectedContentsUiData();
		// With nothing selected in the sort control the list keeps its current order.
		if (buttonContentsUiData != null) {
			// Assumes every sort entry is a PartsCardContentsUiData, which holds for the list Init
			// builds.
			PartsCardContentsUiData kaizinCardContentsUiData = buttonContentsUiData as PartsCardContentsUiData;

			// カードリストを並び替える
			Sort(kaizinCardContentsUiData._partsCardSortMethod);
		}

		// コピーしておいたカードリストを表示する
		this._partsCardThumbUiPl.GetGoList(this._partsCardDataCvList.Count, this._partsCardThumbUiList);
		// UIを初期化する
		for (int i = 0; i < this._partsCardThumbUiList.Count; i++) {
			// The pool can return more slots than there are cards, so slots past the card count
			// fall to the else branch and are deactivated.
			InventoryPartsCardThumbUiCtrl partsCardThumbUiCtrl = this._partsCardThumbUiList[i].GetComponent<InventoryPartsCardThumbUiCtrl>();
			// 存在するかどうか
			if (i < this._partsCardDataCvList.Count) {
				PartsCardDataCv partsCardDataCv = this._partsCardDataCvList[i];
				// 初期化してスロットに設定する
				partsCardThumbUiCtrl.Init();
				partsCardThumbUiCtrl.ActivateAndUpdateUi(partsCardDataCv);
				// Add and RemoveSelectedSellPartsCard take the index they are given as this
				// position: it picks the slot in _partsCardThumbUiList and the card in
				// _partsCardDataCvList.
				partsCardThumbUiCtrl._slotIndex = i;

				// PartsCardNoが同じのがあったら、スロットのIsCheckedをtrueにする
				if (IsSelectedPartsCard(partsCardDataCv._no)) {
					// Matching by _no rather than by position keeps a card checked after a re-sort
					// or a reloaded list.
					partsCardThumbUiCtrl.isChecked = true;
				}
			} else {
				partsCardThumbUiCtrl.Deactivate();
			}
		}

		// The index list is rebuilt in selection order so it stays aligned with the data list.
		foreach (PartsCardDataCv selectedPartsCardDataCv in this._selectedPartsCardDataCvList) {
			// Example: cards no 7 then no 3 were selected, and the new sort puts them at positions
			// 5 and 0; the index list becomes [5, 0], so slot 5 is numbered 1 and slot 0 is
			// numbered 2.
			this._selectedPartsCardIndexList.Add(this._partsCardDataCvList.FindIndex(tempPartsCardDataCv => tempPartsCardDataCv._no == selectedPartsCardDataCv._no));
		}

		// 表示用にカード数を更新
		this._countLb.text = CapDbMgr.GetCap("string_slash_string_no_space", this._partsCardDataCvList.Count, 60);

		// 表示スロットを更新
		UpdateInfoRotation();

		// 選択した状態を紐づけて更新
		UpdateSellMode();

		// スロットの選択番号を更新
		UpdatePartsCardThumbUiSelectedNo();
	}
	
	public override void Reset() {
		base.Reset();

		// Clears the clicked card and both selection lists, but leaves the loaded card list and
		// the slots as they are.
		this._clickedPartsCardDataCv = null;
		this._selectedPartsCardIndexList.Clear();
		this._selectedPartsCardDataCvList.Clear();

	}

	// ======================================================
	// Private
	// ======================================================
	// カードリストを並び替える
	private void Sort(PartsCardSortMethod partsCardSortMethod) {
		// List.Sort is not a stable sort, so cards a comparer treats as equal may swap places
		// between calls; a method with no case leaves the list unchanged.
		switch (partsCardSortMethod) {
		// 手に入れた時間順
		case PartsCardSortMethod.AcquireTime:
			this._partsCardDataCvList.Sort(ClientViewFunc.ComparePartsCardByAcquireTime);
			break;

		// 攻撃優先
		case PartsCardSortMethod.Offense:
			this._partsCardDataCvList.Sort(ClientViewFunc.ComparePartsCardByOffenseFirst);
			break;

		// 守備優先
		case PartsCardSortMethod.Defense:
			this._partsCardDataCvList.Sort(ClientViewFunc.ComparePartsCardByDefenseFirst);
			break;

		// BC
		case PartsCardSortMethod.Bc:
			// The Bc method sorts by BC (it used the category-first comparer).
			this._partsCardDataCvList.Sort(ClientViewFunc.ComparePartsCardByBcFirst);
			break;

		// カテゴリ順
		case PartsCardSortMethod.Category:
			this._partsCardDataCvList.Sort(ClientViewFunc.ComparePartsCardByCategory);
			break;
		}
	}

	// 売却のためにカードを選択しているモードにする
	private void UpdateSellMode() {
		// Boolで表示モードを変更する
		if (this._sellModeBt.isChecked) {
			NGUITools.SetActive(this._confirmBt.gameObject, true);
		} else {
			NGUITools.SetActive(this._confirmBt.gameObject, false);
		}

		//各スロットの表示モードを売却モードに合わせて変更する
		for (int i = 0; i < this._partsCardThumbUiList.Count; i++) {
			InventoryPartsCardThumbUiCtrl partsCardThumbUiCtrl = this._partsCardThumbUiList[i].GetComponent<InventoryPartsCardThumbUiCtrl>();
			// Only slots active in the hierarchy switch mode; slots deactivated for lack of cards
			// are skipped.
			if (i < this._partsCardThumbUiList.Count && partsCardThumbUiCtrl.gameObject.activeInHierarchy) {
				partsCardThumbUiCtrl.SetSellMode(this._sellModeBt.isChecked);
			}
		}
	}
	
	// 指定カードナンバが選択済みかどうか
	public bool IsSelectedPartsCard(long partsCardNo) {
		// Linear search by _no, so a card counts as selected even when the list was reloaded with
		// different objects for the same card.
		int findIndex = this._selectedPartsCardDataCvList.FindIndex(tempPartsCardDataCv =>{
			return tempPartsCardDataCv._no == partsCardNo;
		});

		return findIndex != -1;
	}

	// 売却したいパーツカードを追加
	private void AddSelectedSellPartsCard(int index) {
		// Both lists grow in step, keeping the data list in the same selection order as the index
		// list; the data is taken from the slot's own card.
		this._selectedPartsCardIndexList.Add(index);

		GameObject partsCardThumUi = this._partsCardThumbUiList[index];
		InventoryPartsCardThumbUiCtrl partsCardThumUiCtrl = partsCardThumUi.GetComponent<InventoryPartsCardThumbUiCtrl>();
		this._selectedPartsCardDataCvList.Add(partsCardThumUiCtrl._partsCardDataCv);
	}

	// 売却したいパーツカードを削除
	private void RemoveSelectedSellPartsCard(int removedSellKaizinCardIndex) {
		// Finds where this slot index sits in the selection order; an index never selected gives
		// -1 and nothing changes.
		int findIndex = this._selectedPartsCardIndexList.FindIndex(tempIndex =>{
			return tempIndex == removedSellKaizinCardIndex;
		});

		if (findIndex != -1) {
			this._selectedPartsCardIndexList.RemoveAt(findIndex);
			// The data entry is removed by the _no of the card now at that position; RemoveAll
			// drops every entry carrying that number.
			this._selectedPartsCardDataCvList.RemoveAll(c => c._no == this._partsCardDataCvList[removedSellKaizinCardIndex]._no);
		}
	}

	// カード一覧の選択順順を更新
	private void UpdatePartsCardThumbUiSelectedNo() {
		// Numbers start at 1 in selection order: with index list [4, 1], slot 4 shows 1 and slot 1
		// shows 2. It only writes numbers and never clears them.
		for(int i=0; i<this._selectedPartsCardIndexList.Count; i++) {
			int selectedNo = i+1;
			int index = this._selectedPartsCardIndexList[i];
			GameObject partsCardThumbUi = this._partsCardThumbUiList[index];
			partsCardThumbUi.GetComponent<InventoryPartsCardThumbUiCtrl>().UpdateSelectedNo(selectedNo);
		}
	}

	// カード一覧の選択順番を初期化
	private void ResetAllPartsCardThumbUiSelectedNo() {
		// 選択順を初期化
		foreach (GameObject partsCardThumbUi in this._partsCardThumbUiList) {
			InventoryPartsCardThumbUiCtrl partsCardThumbUiCtrl = partsCardThumbUi.GetComponent<InventoryPartsCardThumbUiCtrl>();
			partsCardThumbUiCtrl.ResetSelectedNo();
		}
	}

	// 売却モードの場合の、データ初期化
	private void ResetSellModeData() {
		// 売却リストに要素があるかどうかで判定
		if (this._selectedPartsCardDataCvList.Count > 0) {
			// 選別したリストを初期化
			this._selectedPartsCardIndexList.Clear();
			// The two lists are cleared together; when nothing is selected the whole reset is
			// skipped, so slot checks and numbers are left untouched.
			this._selectedPartsCardDataCvList.Clear();
			// 画面表示している順番を初期化
			ResetAllPartsCardThumbUiSelectedNo();

			// チェックを外す
			foreach (GameObject partsCardThumbUi in this._partsCardThumbUiList) {
				InventoryPartsCardThumbUiCtrl partsCardThumbUiCtrl = partsCardThumbUi.GetComponent<InventoryPartsCardThumbUiCtrl>();
				partsCardThumbUiCtrl.isChecked = false;
			}
		}
	}
	
	// ======================================================
	// Handle 
	// ======================================================
	protected void HandleResPartsCardListEvent(System.EventArgs eventArgs) {
		ClCvEventMgr.ResPartsCardListEventArgs args = eventArgs as ClCvEventMgr.ResPartsCardListEventArgs;

		// 画面を更新
		this._partsCardThumbUiPl.GetComponent<UIDraggablePanel>().ResetPosition();
		// The scroll position is reset first; passing the response list replaces the stored cards,
		// then sorting and slot filling follow in UpdateUi.
		UpdateUi(args._partsCardEquipDataCvList);
	}

	private void HandleResSellItemEvent(System.EventArgs eventArgs) {
		// A sell response clears only the batch selection; this handler does not reload the card
		// list.
		ResetSellModeData();
	}

	// 説明画面を表示する
	private void HandleClickPartsCardThumbUiEvent(System.EventArgs eventArgs) {

		// The card is kept in a field because the popup callbacks ClickEquipBtCb, ClickSellBtCb
		// and HandleClickConfirmBtCb read it after this handler has returned.
		CvEventMgr.ClickPartsCardThumbUiEventArgs args = eventArgs as CvEventMgr.ClickPartsCardThumbUiEventArgs;
		this._clickedPartsCardDataCv = args._partsCardDataCv;

		string equipCapId = string.Empty;
		// The caption follows the current state, equipped cards getting the unequip caption;
		// ClickEquipBtCb makes the same test to pick which event to send.
		if (this._clickedPartsCardDataCv._isEquipped) {
			equipCapId = "inven_popup_bt_unlock_unequip";
		} else {
			equipCapId = "inven_popup_bt_equip";
		}

		List<BtData> popUpUiBtDataList = new List<BtData>();
		// 装備切り替え
		popUpUiBtDataList.Add(new BtData(equipCapId,
		                                 ClickEquipBtCb,
		                                 true));
		// 売却
		popUpUiBtDataList.Add(new BtData("sell_bt_name",
		                                 ClickSellBtCb,
		                                 true));
		// 閉じる
		popUpUiBtDataList.Add(new BtData("close", null, true));
		PopUpUiData popUpUiData = new PartsCardSimpleInfoUiData(UiId.PopUpUi_PartsCardSimpleInfoUi,
		                                                        this._clickedPartsCardDataCv,
		                                                        popUpUiBtDataList);
		CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(popUpUiData));
	}

	// カード売却選択制御
	private void HandleSetCheckedSellPartsEvent(System.EventArgs eventArgs) {
		// A check is accepted only while fewer than MaxSellCardCount cards are chosen; with a
		// limit of 10 and 10 chosen, the eleventh is refused and a warning shown. An uncheck
		// always goes to removal.
		CvEventMgr.SetCheckedSellPartsEventArgs args = eventArgs as CvEventMgr.SetCheckedSellPartsEventArgs;

		// 選択したか
		if (args._isChecked) {
			// 選択できる数に達していなければ
			if (this._selectedPartsCardIndexList.Count < ClientLogicConst._data.MaxSellCardCount) {
				AddSelectedSellPartsCard(args._index);
			} else {
				// スロットのIsChecked状態のチェックが外れる
				CvEventMgr.SendResCheckFailSellPartsEvent();
				// 警告を出す
				string capText = CapDbMgr.GetCap("material_cards_are_full");
				ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(capText);
			}
		} else {
			// 選択解除
			RemoveSelectedSellPartsCard(args._index);

		}

		// All numbers are cleared and then rewritten from the index list, so after a removal the
		// rest close up: removing slot 1 from [4, 1, 6] leaves slot 4 at 1 and slot 6 at 2.
		ResetAllPartsCardThumbUiSelectedNo();

		// スロットの選択番号を更新
		UpdatePartsCardThumbUiSelectedNo();
	}

	// コンテンツが押された時
	public void HandleClickContentsUiEvent() {
		// UpdateUi with no argument re-sorts the held list by the newly selected method and
		// redraws it.
		UpdateUi();
	}

	// 売却するかどうかのボタンを押す
	private void HandleClickSellModeBt() {
		// SE
		ClientViewConst._soundMgrCtrl.OneShotPlay("menu_open");
		// Turning sell mode on or off discards any current batch selection.
		UpdateSellMode();

		// 売却モードの場合の、データ初期化
		ResetSellModeData();
	}

	// 売却モードの場合の、データ初期化
	private void HandleClickResetSellItemsBt() {
		// 売却モードの場合の、データ初期化
		ResetSellModeData();
	}

	// 売却ボタンを押す　セットでチェックしたカードを売る　もしくは　個別押しが終わった時のみ
	private void HandleClickSellItemsBt() {
		// SE 売るボタン
		ClientViewConst._soundMgrCtrl.OneShotPlay("system_comfirm");

		// 売る対象が0なら何もしない
		if (this._selectedPartsCardDataCvList.Count <= 0) {
			return;
		}

		// 装備している物かどうか
		bool isEquipped = false;

		// 金額
		int price = 0;

		// 装備している物かどうか
		foreach (PartsCardDataCv partsCardDataCv in this._selectedPartsCardDataCvList) {

			// 装備している物があるかどうか記録
			if (partsCardDataCv._isEquipped) {
				// One equipped card blocks the whole batch and stops the loop, so price is only
				// complete in the no-equipped case, the only one that uses it.
				isEquipped = true;
				// ループを抜ける
				break;
			}

			PartsCardDataDb partsCardDataDb = PartsCardDbMgr.Instance.GetPartsCardDataDb(partsCardDataCv._id);
			// The price is the sum of each card's sellPrice looked up by _id; cards at 100 and 50
			// give 150 in the confirm message.
			price += partsCardDataDb.sellPrice;
		}

		// 装備している物があるか　売却 & 装備カードコメント表示
		if (!isEquipped) {

			// 選択してさらに最終確認
			List<BtData> popUpUiBtDataList = new List<BtData>();
			// HandleClickConfirmBtCb chooses between batch and single by the sell checkbox, not by
			// which popup led to it.
			popUpUiBtDataList.Add(new BtData("confirm", HandleClickConfirmBtCb, true));
			popUpUiBtDataList.Add(new BtData("cancel", null, true));
			string msg = CapDbMgr.GetCap("confirm_sell_inventory_item", price.ToString());

			PopUpUiData popUpUiData = new MsgPopUpUiData(UiId.PopUpUi_Msg,
			                                             msg,
			                                             popUpUiBtDataList,
			                                             MsgPopUpUiType.CloseByTouch);
			CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(popUpUiData));
		} else {
			string cap = CapDbMgr.GetCap("can_not_sell_equipped_card");
			ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(cap);
		}
	}
	
	// 売却の最終確認　押された
	private void HandleClickConfirmBtCb() {

		// 売却カードリスト
		List<long> sellPartsCardNoList = new List<long>();

		// 複数まとめて売る場合
		if (this._sellModeBt.isChecked) {
			// 売却したいパーツカードリストから番号を抜き出す
			foreach (PartsCardDataCv partsCardDataCv in this._selectedPartsCardDataCvList) {
				// In batch mode every selected card's _no is sent in selection order; otherwise
				// only the card last clicked in the grid.
				sellPartsCardNoList.Add(partsCardDataCv._no);
			}
		} else {
			// 単体で売る場合
			// 選択されたパーツカードの番号を持ってくる
			sellPartsCardNoList.Add(this._clickedPartsCardDataCv._no);
		}

		// 売却する
		InventorySceneUiCtrl inventorySceneUiCtrl = this._uiData._ownerCtrl as InventorySceneUiCtrl;
		// Selling goes through the owning scene controller taken from the ui data given at
		// activation; the selection is cleared later, in HandleResSellItemEvent.
		inventorySceneUiCtrl.HandleSellItem(sellPartsCardNoList);
		ClientViewConst._soundMgrCtrl.OneShotPlay("item_money");
	}

	// 装備切り替えボタン
	private void ClickEquipBtCb() {
		// Sends unequip or equip by the card's _no, chosen from the _isEquipped value stored when
		// the popup was opened.
		if (this._clickedPartsCardDataCv._isEquipped) {
			// 非装備
			ClCvEventMgr.SendUnequipPartsCardEvent(new ClCvEventMgr.UnequipPartsCardEventArgs(this._clickedPartsCardDataCv._no));
		} else {
			// 装備
			ClCvEventMgr.SendEquipPartsCardEvent(new ClCvEventMgr.EquipPartsCardEventArgs(this._clickedPartsCardDataCv._no));
		}
		ClientViewConst._soundMgrCtrl.OneShotPlay("inventory_equip");

	}

	// 詳細情報ボタン
	private void ClickDetailInfoBtCb() {
		// The detail popup is keyed by the card's _id rather than its _no and uses the non-queued
		// popup event.
		PopUpUiData popUpUiData = new PartsCardDetailInfoUiData(UiId.PopUpUi_PartsCardDetailInfoUi, this._clickedPartsCardDataCv._id);
		CvEventMgr.SendActivatePopUpEvent(new CvEventMgr.ActivatePopUpEventArgs(popUpUiData));
	}

	// 売却ボタン
	private void ClickSellBtCb() {
		// Equipped cards get a message popup with no buttons instead of the confirm prompt; the
		// confirm prompt uses the non-queued event, the refusal the queued one.
		if (!this._clickedPartsCardDataCv._isEquipped) {
			List<BtData> popUpUiBtDataList = new List<BtData>();
			popUpUiBtDataList.Add(new BtData("confirm", HandleClickConfirmBtCb, true));
			popUpUiBtDataList.Add(new BtData("cancel", null, true));
			PartsCardDataDb partsCardDataDb =  PartsCardDbMgr.Instance.GetPartsCardDataDb(this._clickedPartsCardDataCv._id);
			string msg = CapDbMgr.GetCap("confirm_sell_inventory_item", partsCardDataDb.sellPrice.ToString());

			PopUpUiData popUpUiData = new MsgPopUpUiData(UiId.PopUpUi_Msg,
			                                             msg,
			                                             popUpUiBtDataList,
														 MsgPopUpUiType.CloseByTouch);
			CvEventMgr.SendActivatePopUpEvent(new CvEventMgr.ActivatePopUpEventArgs(popUpUiData));
		} else {
			string cap = CapDbMgr.GetCap("can_not_sell_equipped_card");
			PopUpUiData popUpUiData = new MsgPopUpUiData(UiId.PopUpUi_Msg,
			                                             cap,
			                                             null,
			                                             MsgPopUpUiType.CloseByTouch);
			CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(popUpUiData));
		}
		ClientViewConst._soundMgrCtrl.OneShotPlay("item_money");
	}

	// インフォメーション
	protected override void InitInfoRotation() {
		// Captions are appended in rotation order, so _currentInfoRotation 0 shows the default
		// caption and 1 the inven_info_rotation_atk_def caption.
		this._maxInfoRotationCount = 2;
		this._infoCategoryLbCapIdList.Add(CapDbMgr.GetCap("inven_info_rotation_default"));
		this._infoCategoryLbCapIdList.Add(CapDbMgr.GetCap("inven_info_rotation_atk_def"));

		// スロット表示情報のデフォルト状態
		this._currentInfoRotation = 0;
	}

	// インフォメーション
	protected override void UpdateInfoRotation() {
		// フィルターラベル作成
		this._infoRotatorBt._infoCategoryLb.text = this._infoCategoryLbCapIdList[this._currentInfoRotation];

		// 1スロティングで使われている情報を非表示にして、別の情報を表示されるときのUIを実装
		for (int i = 0; i < this._partsCardThumbUiList.Count; i++) {
			InventoryPartsCardThumbUiCtrl inventoryPartsCardThumbUiCtrl = this._partsCardThumbUiList[i].GetComponent<InventoryPartsCardThumbUiCtrl>();
			// Only active slots are updated; slots past the card count were deactivated in
			// UpdateUi.
			if (inventoryPartsCardThumbUiCtrl.IsActive()) {
				inventoryPartsCardThumbUiCtrl.UpdateUiByInfoRotation(this._currentInfoRotation);
			}
		}
	}
	
	// テスト用のメソッド
	protected override void InitForTest() {
		base.InitForTest();
		// Replaces the list request handler with one that replies at once with 30 cards, six
		// copies of the same five entries, so card numbers repeat in the grid.
		ClCvEventMgr.HandleReqPartsCardListEvent = (System.EventArgs eventArgs) => {


			List<PartsCardDataCv> partsCardDataCvList = new List<PartsCardDataCv>();
			partsCardDataCvList.Add(new PartsCardDataCv(1, 20000001, false, 1));
			partsCardDataCvList.Add(new PartsCardDataCv(2, 20000002, false, 2));
			partsCardDataCvList.Add(new PartsCardDataCv(3, 20000003, false, 3));
			partsCardDataCvList.Add(new PartsCardDataCv(4, 20000001, false, 1));
			partsCardDataCvList.Add(new PartsCardDataCv(5, 20000002, false, 2));

			partsCardDataCvList.Add(new PartsCardDataCv(1, 20000001, false, 1));
			partsCardDataCvList.Add(new PartsCardDataCv(2, 20000002, false, 2));
			partsCardDataCvList.Add(new PartsCardDataCv(3, 20000003, false, 3));
			partsCardDataCvList.Add(new PartsCardDataCv(4, 20000001, false, 1));
			partsCardDataCvList.Add(new PartsCardDataCv(5, 20000002, false, 2));

			partsCardDataCvList.Add(new PartsCardDataCv(1, 20000001, false, 1));
			partsCardDataCvList.Add(new PartsCardDataCv(2, 20000002, false, 2));
			partsCardDataCvList.Add(new PartsCardDataCv(3, 20000003, false, 3));
			partsCardDataCvList.Add(new PartsCardDataCv(4, 20000001, false, 1));
			partsCardDataCvList.Add(new PartsCardDataCv(5, 20000002, false, 2));

			partsCardDataCvList.Add(new PartsCardDataCv(1, 20000001, false, 1));
			partsCardDataCvList.Add(new PartsCardDataCv(2, 20000002, false, 2));
			partsCardDataCvList.Add(new PartsCardDataCv(3, 20000003, false, 3));
			partsCardDataCvList.Add(new PartsCardDataCv(4, 20000001, false, 1));
			partsCardDataCvList.Add(new PartsCardDataCv(5, 20000002, false, 2));

			partsCardDataCvList.Add(new PartsCardDataCv(1, 20000001, false, 1));
			partsCardDataCvList.Add(new PartsCardDataCv(2, 20000002, false, 2));
			partsCardDataCvList.Add(new PartsCardDataCv(3, 20000003, false, 3));
			partsCardDataCvList.Add(new PartsCardDataCv(4, 20000001, false, 1));
			partsCardDataCvList.Add(new PartsCardDataCv(5, 20000002, false, 2));

			partsCardDataCvList.Add(new PartsCardDataCv(1, 20000001, false, 1));
			partsCardDataCvList.Add(new PartsCardDataCv(2, 20000002, false, 2));
			partsCardDataCvList.Add(new PartsCardDataCv(3, 20000003, false, 3));
			partsCardDataCvList.Add(new PartsCardDataCv(4, 20000001, false, 1));
			partsCardDataCvList.Add(new PartsCardDataCv(5, 20000002, false, 2));
			
			ClCvEventMgr.SendResPartsCardListEvent(new ClCvEventMgr.ResPartsCardListEventArgs(partsCardDataCvList));
		};

		// Init
		Init();
		// move
		ActivateAndUpdateAfterMove(null);
	}
}
