/*
 * Shows the raid participants as pages of _maxSlotCount rows, sorted so the largest accumulated
 * damage comes first. ActivateAndUpdateAfterMove goes back to page 0, sorts the incoming
 * RaiderSceneUiData list in place and draws it. The previous and next buttons move _curPage within
 * 0.._maxPage and redraw from that same stored list. UpdateUi fills pooled row objects from the
 * prefab loader, deactivates every slot that has no entry, then recomputes the page count for the
 * label. The back button and the Escape key both return to the raid scene UI.
 */
using System.Collections.Generic;
using System;

public class RaiderSceneUiCtrl : SceneUiCtrl
{
	//prefabにして、ここにアタッチしたprefabを読み込む変数
	public PrefabLoader _RaiderContentsUiPl = null;
	
	//討伐者コンテンツのリスト
	private List<UnityEngine.GameObject> _raiderContentsUiList = new List<UnityEngine.GameObject>();

	/// <summary>
	/// Set on each entry to this screen; the page buttons redraw from its list, so they depend on
	/// it having been set first.
	/// </summary>
	RaiderSceneUiData _raiderSceneUiData = null;

	//レイドコンテンツのページ関連
	//１ページの表示数
	public int _maxSlotCount = 5;

	//現在表示しているページの場所
	private int _curPage = -1;
	//最大ページの場所。表示するページ数-1になるので注意
	private int _maxPage = -1;

	/// <summary>
	/// Receives the 1-based current page and the total page count through the string_slash_string
	/// caption.
	/// </summary>
	public UILabel _pageLb;

	private void Awake()
	{
		this.AwakeUi(UiId.RaiderSceneUi);
	}

	/*==
	//! Handlerリスト
		Init
		- InitEventHandler

	OnDestroy
		- UninitEventHandler
		
	Activate
		
	Deactivate
	
	OnClick
	--*/

	// 初期化。指定UiType以外は無効すべき
	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);
	}

	protected override void InitEventHandler()
	{
		base.InitEventHandler();
	}
	
	public override void Uninit()
	{
		base.Uninit();
	}
	
	// アクティベート化。指定UiType以外は無効すべき
	public override void Activate()
	{
		base.Activate();
	}
	
	// アクティベート化時に特別な更新が必要になったら、主にこの関数を実装すべき
	public override void ActivateAndUpdateAfterMove(IUiData uiData)
	{
		base.ActivateAndUpdateAfterMove(uiData);

		// Each entry starts again at the first page, so a page chosen in an earlier visit is not
		// carried over to a new list.
		_curPage = 0;
		
		// The sort below reorders this object's own list, so the order also holds for later page
		// turns that read the same list.
		_raiderSceneUiData = uiData as RaiderSceneUiData;
	
		//ダメージ順に並び替え
		_raiderSceneUiData._raiderCvDataList.Sort((left, right) =>
		{
			// Returning 1 when left has less damage puts larger damage first. Equal damage returns
			// 0, and List.Sort is not stable, so tied players can appear in either order.
			if (left._accDamage < right._accDamage)
			{
				return 1;
			}
			else if (left._accDamage > right._accDamage)
			{
				return -1;
			}

			return 0;
		});

		UpdateUi(_raiderSceneUiData._raiderCvDataList);
	}
	
	public void UpdateUi(List<RaiderCvData> raiderCvDataList)
	{
		// Asks the loader for exactly _maxSlotCount objects; both loops below index slots 0 to
		// _maxSlotCount-1 in this list.
		_RaiderContentsUiPl.GetGoList(_maxSlotCount, _raiderContentsUiList);
		
		// Example: with 5 slots, page 2 and 12 entries, startIndex is 10 and endIndex is 15,
		// clamped to 12. Entries 10 and 11 fill slots 0 and 1, and the second loop deactivates
		// slots 2 to 4.
		int startIndex = _maxSlotCount * _curPage;
		int endIndex = startIndex + _maxSlotCount;
		if (endIndex >= raiderCvDataList.Count)
		{
			endIndex = raiderCvDataList.Count;
		}

		//表示されているコンテンツを数える
		int contentsCount = 0;
		for (; startIndex < endIndex; ++startIndex)
		{
			var raiderContentsUiCtrl = _raiderContentsUiList[contentsCount].GetComponent<RaiderContentsUiCtrl>();
			
			//現在アクティベートされているデータ数より大きな値にアクセスする場合は、アクティベートしない。
			if (startIndex < raiderCvDataList.Count)
			{
				RaiderCvData raiderCvData = raiderCvDataList[startIndex];
				
				raiderContentsUiCtrl.ActivateAndUpdateUi(raiderCvData);
			}
			else
			{
				//データがない場合は、コンテンツを表示しない
				raiderContentsUiCtrl.Deactivate();
			}

			contentsCount++;
		}

		// The remaining slots are hidden. After this, _maxPage is (Count-1)/_maxSlotCount: 12
		// entries at 5 per page give 2, meaning three pages, and an empty list gives 0 because
		// -1/5 truncates to 0.
		for (; contentsCount < _maxSlotCount; ++contentsCount)
		{
			var raiderContentsUiCtrl = _raiderContentsUiList[contentsCount].GetComponent<RaiderContentsUiCtrl>();
			
			//今回のページで表示されないコンテンツは、表示しない。
			raiderContentsUiCtrl.Deactivate();
		}

		//最大ページを更新
		_maxPage = (raiderCvDataList.Count - 1) / _maxSlotCount;

		//ページ情報を更新
		_pageLb.text = CapDbMgr.GetCap("string_slash_string", _curPage + 1, _maxPage + 1);
	}

	/*==
		!! Handler Of OnClick Event !!
	--*/
	
	/*==
		!! OnClick関数 !!
	--*/

	public void HandleClickBackBt()
	{
		ClientViewConst._soundMgrCtrl.OneShotPlay("ui_back");

		RaidSceneUiCtrl.MoveUi(this);
	}

	//--- Override for イベントハンドラ ---
	protected override void HandleEscapeKeyEvent()
	{
		base.HandleEscapeKeyEvent();
		
		// Escape does nothing when the root UI forbids moving by that key; the base handler still
		// runs first.
		if(GetRootUiCtrl().CanMoveUiByEscapeKey() == false) return;
		
		RaidSceneUiCtrl.MoveUi(this);
	}

	/// <summary>
	/// Steps back one page and stops at page 0, so pressing it on the first page only redraws.
	/// </summary>
	public void HandleClickPrevPageBt()
	{
		//現在表示しているページの場所を一つ戻して
		int nextPage = _curPage - 1;

		//末端まで戻ったら、末端の場所に戻す
		if (nextPage < 0) { nextPage = 0; }

		_curPage = nextPage;

		//描画
		UpdateUi(_raiderSceneUiData._raiderCvDataList);
	}

	/// <summary>
	/// Stops at _maxPage, which UpdateUi sets, so the limit always reflects the last list drawn.
	/// </summary>
	public void HandleClickNextPageBt()
	{
		//現在表示しているページの場所を一つ進めて
		int nextPage = _curPage + 1;

		//末端まで進んだら、末端の場所に戻す
		if (nextPage > _maxPage) { nextPage = _maxPage; }

		_curPage = nextPage;

		//描画
		UpdateUi(_raiderSceneUiData._raiderCvDataList);
	}
	
	//--- Override Functions ---
	protected override void InitForTest()
	{
		base.InitForTest();
	}
}
