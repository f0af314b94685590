/*
 * Drives the ranking screen, which has a total-ranking tab and a group-ranking tab. Each tab has
 * its own sort list, where the first entry (-1) means "around my ranking" and every other entry
 * starts the board at a configured rank. Every board request goes through the virtual
 * UpdateRankingBoardUi with a query type and parameter. UpdateUi takes the resulting list, trims
 * it for the group tab, records the lowest and highest ranks shown, fills pooled rows, and scrolls
 * to the player when the query was NearPlayer. Init must come before ActivateAndUpdateAfterMove
 * because it builds the sort controls, which is the order InitForTest follows.
 */
using System.Collections.Generic;
using UnityEngine;

//! ランキング画面のUiコントロール
public class RankingUiCtrl : SceneUiCtrl
{
	/// <summary>
	/// The group tab shows at most this many rows; GetCalcGroupRankingList trims longer lists to
	/// this size.
	/// </summary>
	private const int GroupRankingListCount = 20;

	//ソートUiコントロールをここにつなげる
	public SortUiCtrl _totalRankingSortUiCtrl = null;
	public SortUiCtrl _groupRankingSortUiCtrl = null;
	//ランキングコンテンツUiのプレハブをロードするローダをここにつなげる
	public PrefabLoader _RankingContentsUiPl = null;
	//報酬ページへのボタン
	public GameObject _rewardPageBt = null;

	//ランキング画面で管理するUIデータ
	protected RankingUiData _rankingUiData = null;

	//現在のソート中のランキング。「マイランキング周辺」の場合は-1を設定。
	protected int _curSortRanking = 0;
	//現在のランキング画面のタブのタイプ
	protected RankingType _curRankingTabType = RankingType.TotalRanking;
	//ランキングコンテンツUiのリスト
	private List<GameObject> _rankingContentsUiList = new List<GameObject>();
	//現在表示している最小の順位
	protected long _dispMinRanking = -1;
	//現在表示している最大の順位
	protected long _dispMaxRanking = -1;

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
		
		//トータルランキングタブのソートを設定
		var totalRankingCdList = new List<ButtonContentsUiData>();
		// The -1 entry is always listed first; one entry per configured start rank follows it.
		totalRankingCdList.Add(new RankingContentsUiData(-1, CapDbMgr.GetCap("sort_from_my_ranking")));	//マイランキング周辺へのボタンを先頭に表示する
		// The configured ranks are read as float and truncated by the int cast, so 100.0 becomes
		// 100.
		foreach( float ranking in ClientLogicConst._data.StartTotalRankingList )
		{
			int intRanking = (int)ranking;
			totalRankingCdList.Add(new RankingContentsUiData(intRanking, CapDbMgr.GetCap("sort_from_ranking", intRanking)));
		}
		// The string equals the name of HandleClickContentsUiEvent below, so keep the two in step
		// if either is renamed.
		_totalRankingSortUiCtrl.Init(new SortUiInitData(totalRankingCdList, "HandleClickContentsUiEvent"));
		//グループランキングタブのソートの設定
		var groupRankingCdList = new List<ButtonContentsUiData>();
		groupRankingCdList.Add(new RankingContentsUiData(-1, CapDbMgr.GetCap("sort_from_my_ranking")));	//マイランキング周辺へのボタンを先頭に表示する
		foreach( float ranking in ClientLogicConst._data.StartGroupRankingList )
		{
			int intRanking = (int)ranking;
			groupRankingCdList.Add(new RankingContentsUiData(intRanking, CapDbMgr.GetCap("sort_from_ranking", intRanking)));
		}
		_groupRankingSortUiCtrl.Init(new SortUiInitData(groupRankingCdList, "HandleClickContentsUiEvent"));
		// Starts in "around my ranking" mode, which matches the NearPlayer query made on
		// activation.
		_curSortRanking = -1;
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

		//ソートUiをアクティベートと更新
		ActivateAndUpdateSortUi();

		// UpdateUi reads _openState from this object, so the data passed in needs to be a
		// RankingUiData.
		_rankingUiData = uiData as RankingUiData;

		//ランキングボードを更新する
		UpdateRankingBoardUi(Entity.RankingBoardQueryType.NearPlayer, -1);
	}

	public void UpdateUi(Entity.RankingBoardQueryType boardQueryType, int boardQueryParam, List<RankingCvData> rankingCvDataList)
	{
		// The reward button shows only when _openState is exactly 1; any other value hides it. A
		// missing button is skipped.
		if (_rewardPageBt != null) {
			//報酬ページが公開中(1)なら、ボタンを表示する
			if (_rankingUiData._openState == 1) {
				_rewardPageBt.SetActive(true);
			}
			else {
				_rewardPageBt.SetActive(false);
			}
		}

		//渡されたデータが0なら、処理を終了
		if (rankingCvDataList.Count <= 0)
		{
			// An empty result stops here, after the reward button has been updated; the rows and
			// the _disp ranges keep their previous values.
			return;
		}
		
		//グループランキングの場合は、描画するデータをちょっと加工する
		List<RankingCvData> calcRankingCvDataList = null;
		// Only the group tab trims the list; the total tab uses the received data unchanged.
		if (_curRankingTabType == RankingType.GroupRanking)
		{
			calcRankingCvDataList = GetCalcGroupRankingList( boardQueryType, boardQueryParam, rankingCvDataList );
		}
		else //トータルランキングの場合は、加工せずにそのまま使う
		{
			calcRankingCvDataList = rankingCvDataList;
		}

		//表示されている最小と最大の順位を書き換える
		_dispMinRanking = calcRankingCvDataList[0]._vRanking;
		// The first entry is taken as the lowest rank shown and the last as the highest, so the
		// list is expected in rank order. The previous and next page buttons step from these two
		// values.
		_dispMaxRanking = calcRankingCvDataList[calcRankingCvDataList.Count - 1]._vRanking;

		//スクロールバーの位置を先頭にする（一通りスクロールさせていた場合、末尾になってしまっているのを回避するため）
		_RankingContentsUiPl.GetComponent<UIDraggablePanel>().ResetPosition();

		//表示するコンテンツリストの数だけコンテンツのGameObjectを作る
		_RankingContentsUiPl.GetGoList(calcRankingCvDataList.Count, _rankingContentsUiList);
		// The loop bound is the pooled list's count; any slot with no matching entry is
		// deactivated.
		for( int i = 0; i < _rankingContentsUiList.Count; ++i )
		{
			var rankingContentsUiCtrl = _rankingContentsUiList[i].GetComponent<RankingContentsUiCtrl>();
			
			//現在アクティベートされているデータ数より大きな値にアクセスする場合は、アクティベートしない。
			if( i < calcRankingCvDataList.Count )
			{
				//データを取ってきて、UIを作成する。
				RankingCvData rankingCvData = calcRankingCvDataList[i];
				
				rankingContentsUiCtrl.ActivateAndUpdateUi(rankingCvData);
			}
			else
			{
				//データがない場合は、コンテンツを表示しない
				rankingContentsUiCtrl.Deactivate();
			}
		}

		//マイランキング周辺を参照する場合
		if(boardQueryType == Entity.RankingBoardQueryType.NearPlayer)
		{
			//マイランキング周辺を表示している場合は、プレイヤーの位置をスクロールし、プレイヤーの位置を把握しやすくする
			long playerId = ClCvCommonInterface.Instance._clCtrl.GetPlayerId();
			// When the player is not in the list, FindIndex returns -1, and the view falls back to
			// the top row.
			int playerIndex = calcRankingCvDataList.FindIndex((RankingCvData temp)=>{return (temp._playerId == playerId);});		//該当インデックス検索

			if( playerIndex < 0 )
			{
				//プレイヤーのデータが含まれない場合は、先頭を表示する
				playerIndex = 0;
			}
			
			//以下は、ドラッグパネルの配置を設定するコード
			Vector3 dragPosition = Vector3.zero;
			// The offset is measured from the position reset above, as row height times index. For
			// example, rows 40 high with the player at index 7 give y = 280.
			dragPosition.y = _RankingContentsUiPl._goSize.y * playerIndex;
			//ドラッグパネルを目的の位置までスクロールさせる
			_RankingContentsUiPl.GetComponent<UIDraggablePanel>().MoveRelative(dragPosition);
		}
	}

	/// <summary>
	/// Empty here and virtual; every board request in this class goes through it, with a rank
	/// parameter or -1 for NearPlayer.
	/// </summary>
	protected virtual void UpdateRankingBoardUi(Entity.RankingBoardQueryType boardQueryType, int boardQueryParam)
	{
	}

	/// <summary>
	/// Empty here and virtual; both the back button and the Escape key end up calling it.
	/// </summary>
	protected virtual void ProcBackBtFunction()
	{
	}

	/// <summary>
	/// Shows only the current tab's sort control, hides the other, and refreshes the shown one with
	/// 0 on every call.
	/// </summary>
	private void ActivateAndUpdateSortUi()
	{
		if (_curRankingTabType == RankingType.TotalRanking)
		{
			NGUITools.SetActive(_totalRankingSortUiCtrl.gameObject, true);
			NGUITools.SetActive(_groupRankingSortUiCtrl.gameObject, false);
			
			_totalRankingSortUiCtrl.ActivateAndUpdateUi(0);
		}
		else
		{
			NGUITools.SetActive(_totalRankingSortUiCtrl.gameObject, false);
			NGUITools.SetActive(_groupRankingSortUiCtrl.gameObject, true);

			_groupRankingSortUiCtrl.ActivateAndUpdateUi(0);
		}
	}

	/// <summary>
	/// Lists shorter than GroupRankingListCount come back as they are. NearPlayer starts 10 rows
	/// before the player, clamped to 0, and takes up to 20 rows. For example, with 50 rows and the
	/// player at index 25 it returns 15..34; at index 45 it returns only 35..49. If the player is
	/// missing, the index -1 gives a start of -11, clamped to 0.
	/// </summary>
	private List<RankingCvData> GetCalcGroupRankingList( Entity.RankingBoardQueryType boardQueryType, int boardQueryParam, List<RankingCvData> srcRankingCvDataList)
	{
		List<RankingCvData> calcRankingCvDataList = null;
		//データベースから取得できるランキングの数
		int rankingSize = srcRankingCvDataList.Count;
		
		//最大表示数が合計ランキング数より小さい場合は、受け渡されたデータをそのまま返す
		if (rankingSize < RankingUiCtrl.GroupRankingListCount)
		{
			calcRankingCvDataList = srcRankingCvDataList;
		}
		//マイランキング周辺が指定された場合
		else if(boardQueryType == Entity.RankingBoardQueryType.NearPlayer)	
		{
			long playerId = ClCvCommonInterface.Instance._clCtrl.GetPlayerId();
			int playerIndex = srcRankingCvDataList.FindIndex((RankingCvData temp)=>{return (temp._playerId == playerId);});		//該当インデックス検索

			//プレイヤーの前10人が返されるように設定
			int startIndex = playerIndex - 10;
			if (startIndex < 0)
			{
				startIndex = 0;
			}
			
			//添え字と最大表示数を足した時に、
			if (startIndex + RankingUiCtrl.GroupRankingListCount <= rankingSize)
			{
				calcRankingCvDataList = srcRankingCvDataList.GetRange(startIndex, RankingUiCtrl.GroupRankingListCount);
			}
			//ないとは思うけど、startIndexで添え字で切ると始めの要素が下のランクになってしまう場合
			else if (startIndex + RankingUiCtrl.GroupRankingListCount > rankingSize)
			{
				// Takes whatever remains from startIndex to the end, so the result can hold fewer
				// than 20 rows.
				int count = rankingSize - startIndex;
				
				calcRankingCvDataList = srcRankingCvDataList.GetRange(startIndex, count);
			}
		}
		//下位ランキング
		else if(boardQueryType == Entity.RankingBoardQueryType.LowerList)
		{
			// LowerList treats the parameter as a starting rank and clamps it to the list size
			// minus one. The range below selects by _vRanking, not by position.
			int startRanking = boardQueryParam;
			//もしスタート値がランキングの合計を超えていたら、末尾に合わせる
			if (startRanking >= rankingSize)
			{
				startRanking = rankingSize - 1;
			}

			calcRankingCvDataList = GetRange(srcRankingCvDataList, startRanking, RankingUiCtrl.GroupRankingListCount);
		}
		//上位ランキング
		else
		{
			// Paging up asks for the block ending at the given ranking, e.g. param 29
			// starts at 10.
			int startRanking = boardQueryParam + 1 - RankingUiCtrl.GroupRankingListCount;
			//もしスタート値がマイナスの場合は、0にボックスしちゃうよ～
			if (startRanking < 0)
			{
				// Ranks below the first block are clamped to 0, so paging up near the top returns
				// the first 20 ranks.
				startRanking = 0;
			}

			calcRankingCvDataList = GetRange(srcRankingCvDataList, startRanking, RankingUiCtrl.GroupRankingListCount);
		}

		return calcRankingCvDataList;
	}

	/// <summary>
	/// FindAll keeps, in list order, every entry whose _vRanking is at least startRanking, then
	/// cuts the result to count. For example, ranks 0..49 with start 30 and count 20 give 30..49,
	/// while start 40 gives only the 10 ranks 40..49.
	/// </summary>
	private List<RankingCvData> GetRange(List<RankingCvData> srcRankingCvDataList, int startRanking, int count)
	{
		List<RankingCvData> retList = srcRankingCvDataList.FindAll((RankingCvData temp)=>{return (startRanking <= temp._vRanking);});

		//上で切り取った要素よりも要素数が大きな場合は、CountとStartIndexで指定した要素数を返される
		if (retList.Count > count)
		{
			retList = retList.GetRange (0, count);
		}
		
		return retList;
	}

	private void UpdateRankingTab()
	{
		// Switching tabs always falls back to "around my ranking", so the check below always
		// chooses NearPlayer with -1.
		_curSortRanking = -1;
		
		//ソートUiをアクティベートと更新
		ActivateAndUpdateSortUi();

		//ランキングボードを更新する
		Entity.RankingBoardQueryType boardQueryType = Entity.RankingBoardQueryType.NearPlayer;
		//もし現在ソート中のランキングが-1 (マイランキング周辺以外である場合は、
		if ( _curSortRanking != -1 )
		{
			boardQueryType = Entity.RankingBoardQueryType.LowerList;
		}
		
		UpdateRankingBoardUi(boardQueryType, _curSortRanking);
	}

	//ゲームランキングのボタンを押した時に呼び分けるだけど
	/*==
		!! Handler Of OnClick Event !!
	--*/
	
	/*==
		!! OnClick関数 !!
	--*/
	
	//!< 総合ランキングボタンがクリックされた時に発行されるイベント
	public void HandleClickTotalRankingBt()
	{
		// Clicking the tab that is already shown does nothing, with no sound and no reload.
		if (_curRankingTabType != RankingType.TotalRanking)
		{
			ClientViewConst._soundMgrCtrl.PlayEffectSound("system_radiobutton");

			_curRankingTabType = RankingType.TotalRanking;

			UpdateRankingTab();
		}
	}

	public void HandleClickGroupRankingBt()
	{
		if (_curRankingTabType != RankingType.GroupRanking)
		{
			ClientViewConst._soundMgrCtrl.PlayEffectSound("system_radiobutton");
			
			_curRankingTabType = RankingType.GroupRanking;

			UpdateRankingTab();
		}
	}

	public void HandleClickRewardPageBt()
	{
		ClientViewConst._soundMgrCtrl.PlayEffectSound("system_button");

		GameWebLauncher.Instance.OpenWeb(_rankingUiData._rewardsDescWebUri);
	}

	public void HandleClickPrevPageBt()
	{
		// Runs only when ranks above the shown range exist. It asks for the block that ends just
		// above the lowest rank shown.
		if (_dispMinRanking > 0)
		{
			UpdateRankingBoardUi(Entity.RankingBoardQueryType.UpperList, (int)_dispMinRanking - 1);
		}
	}

	public void HandleClickCurPageBt()
	{
		// Reloads the current sort: NearPlayer for -1, otherwise LowerList starting at the
		// selected rank.
		Entity.RankingBoardQueryType boardQueryType = Entity.RankingBoardQueryType.NearPlayer;
		//もし現在ソート中のランキングが-1 (マイランキング周辺以外である場合は、
		if ( _curSortRanking != -1 )
		{
			boardQueryType = Entity.RankingBoardQueryType.LowerList;
		}

		UpdateRankingBoardUi(boardQueryType, _curSortRanking );
	}

	public virtual void HandleClickNextPageBt()
	{
		// Does nothing until a draw has set _dispMaxRanking. After that it asks for the ranks that
		// follow the highest one shown.
		if (_dispMaxRanking != -1)
		{
			UpdateRankingBoardUi(Entity.RankingBoardQueryType.LowerList, (int)_dispMaxRanking + 1);
		}
	}

	//!< ソートしたランキングを切り替えるイベントのハンドラ
	public void HandleClickContentsUiEvent()
	{
		// The selection is read from the sort control of whichever tab is current.
		ButtonContentsUiData contentsUiData = null;
		
		//総合ランキングタブの時
		if (_curRankingTabType == RankingType.TotalRanking)
		{
			contentsUiData = _totalRankingSortUiCtrl.GetSelectedContentsUiData();
		}
		else  //グループランキングタブの時
		{
			contentsUiData = _groupRankingSortUiCtrl.GetSelectedContentsUiData();
		}

		RankingContentsUiData rankingContentsUiData = contentsUiData as RankingContentsUiData;
		//ソートしたランキングが更新された時に
		if( rankingContentsUiData != null && _curSortRanking != rankingContentsUiData._ranking ) 
		{
			// Picking an entry whose ranking already equals _curSortRanking does nothing, because
			// the check above requires a change.
			_curSortRanking = (int)rankingContentsUiData._ranking;
			
			Entity.RankingBoardQueryType boardQueryType = Entity.RankingBoardQueryType.NearPlayer;
			//もし現在ソート中のランキングが-1 (マイランキング周辺以外である場合は、
			if ( _curSortRanking != -1 )
			{
				boardQueryType = Entity.RankingBoardQueryType.LowerList;
			}
			
			UpdateRankingBoardUi(boardQueryType, _curSortRanking);
		}
	}

	private void HandleClickBackBtEvent()
	{
		ProcBackBtFunction();
	}

	//--- Override for イベントハンドラ ---
	protected override void HandleEscapeKeyEvent()
	{
		base.HandleEscapeKeyEvent();
		
		if(GetRootUiCtrl().CanMoveUiByEscapeKey() == false) return;
		
		ProcBackBtFunction();
	}
	
	//--- Override Functions ---
	protected override void InitForTest()
	{
		base.InitForTest();
		
		// Test data with an empty URI and _openState 0, so the reward button stays hidden; Init
		// runs before activation.
		var uiData = new RankingUiData("", 0);
		
		//UiCtrlを初期化
		this.Init();
		
		ActivateAndUpdateAfterMove(uiData);
	}
}
