/*
 * Drives the tactics slot machine shown during battle, adding to the base slot machine shutters
 * over disabled reels, reel-stop effects and a dev-mode pattern picker. Init must receive
 * TacticsMachUiInitData, from which it takes the battle controller. Reel activation events from
 * CvEventMgr open or close a reel's shutter and mark whether the reel can be used. As the reels
 * visually stop, early stops highlight partial results; from the third stop on, the gimmick for
 * the pattern in _tacticsMachResultCvData plays and the winning line is highlighted.
 * HandleDeactiveSlotEffectUiCtrl then waits for any match effect to finish and starts the battle
 * turn with the same result data.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class TacticsMachUiCtrl : SlotMachUiCtrl
{
	// "戦闘"コントローラ
	public BattleUiCtrl _battleUictrl;
	// 各スロットシャッター
	public GameObject[] _shutterSpList;
	// スロットの音
	public AudioClip[] _slotSoundList;
	// レバーのサイドランプ中心を合わせるやっすのpivot
	public GameObject _ReelSideLampLPivot;
	public GameObject _ReelSideLampRPivot;
	// アーケード筐体のリールの横についてるランプ
	public UIWidget _ReelSideLampL;
	public UIWidget _ReelSideLampR;
	// アーケード筐体のリールの後のランプ
	public UIWidget _ReelSideBackLampL;
	public UIWidget _ReelSideBackLampR;
	// アーケード筐体のリールの前にある黒いもの
	public UIWidget[] _ReelBlackScreen;
	// リールのラバー部分のマーカー
	public GameObject[] _ReelPivots0;
	public GameObject[] _ReelPivots1;
	public GameObject[] _ReelPivots2;
	// レバーのキツメな点滅
	public UIWidget _LeverUp;
	public UIWidget _LeverDown;
	// 開発モードのみ動く、スロットパターン選択UI（UIPopupList）
	public GameObject _SlotPatternSelectUi;

	/// <summary>
	/// Holds the result of the current spin. It must be set before the third reel stop and before
	/// HandleDeactiveSlotEffectUiCtrl runs, because both read it without a null check.
	/// </summary>
	public TacticsMachResultCvData		_tacticsMachResultCvData;

	// 初期化
	public override void Init( IUiInitData initData = null )
	{
		base.Init( initData );

		// The cast yields null for any other init data type, and the next line would then throw,
		// so callers must pass TacticsMachUiInitData.
		TacticsMachUiInitData uiInitData = initData as TacticsMachUiInitData;
		_battleUictrl		= uiInitData._battleUiCtrl;

		InitSlotIconSprites(0);
	}
	protected override void SetSmType()
	{
		_smType = SlotMachType.TacticsMach;
	}

	// ハンドラ登録
	protected override void InitEventHandler()
	{
		base.InitEventHandler();

		// Assigned with =, so this replaces whatever handler was set before.
		CvEventMgr.HandleActivateReelEvent			= HandleActivateReelEvent;
	}

	protected override void UninitEventHandler()
	{
		base.UninitEventHandler();

	}

	public override void Activate()
	{
		base.Activate();

		// シャッタは初期はnon active
		foreach( GameObject shutterSp in _shutterSpList )
		{
			NGUITools.SetActive( shutterSp, false);
		}

		ActivateDevModeUi();
	}

	///
	/// リールの表面上停止時呼ばれるコールバック
	/// リールから見て、自分が見えてる状態になると呼ばれる
	/// 
	protected override void OnReelVisuallyStopped(int stopCount, bool[] stoppedReel)	// stoppedReelの配列順番はreel index Asc Sort
	{
		// Reel停止に反応するギミック
		if ( stopCount < 3 ) // 通常演出
		{
			GimmickManager.instance.HighlightSlotOnMidStop( stopCount, stoppedReel );
		}
		else // 図柄演出
		{
			TacticsMachSlotPattern pattern = TacticsMachSlotPatternDbMgr.GetTmSlotPattern( _tacticsMachResultCvData._slotPatternId );
			GimmickAction action = GimmickAction.Default;
			// The two- and three-of-a-kind forms of a pattern share one effect; for example,
			// TwoProvoke and ThreeProvoke both play ThreeMatchBell. Every other pattern, including
			// no match, plays Draw.
			switch( pattern )
			{
			case TacticsMachSlotPattern.TwoNormalAttack:
			case TacticsMachSlotPattern.ThreeNormalAttack:
				action = GimmickAction.ThreeMatchBar;
				break;

			case TacticsMachSlotPattern.TwoProvoke:
			case TacticsMachSlotPattern.ThreeProvoke:
				action = GimmickAction.ThreeMatchBell;
				break;

			case TacticsMachSlotPattern.TwoSearch:
			case TacticsMachSlotPattern.ThreeSearch:
				action = GimmickAction.ThreeMatchCherry;
				break;

			case TacticsMachSlotPattern.TwoSpecialAttack:
			case TacticsMachSlotPattern.ThreeSpecialAttack:
				action = GimmickAction.ThreeMatchSeven;
				break;
				
			case TacticsMachSlotPattern.TwoSleep:
			case TacticsMachSlotPattern.ThreeSleep:
				action = GimmickAction.ThreeMatchWatermelon;
				break;
				
			default:
				action = GimmickAction.Draw;
				break;
			}

			GimmickManager.instance.DoAction( action );

			// Invalid means there is no winning line, so the final highlight gets no slot list.
			if( _tacticsMachResultCvData._slotMatchLine == SlotMatchLineType.Invalid )
			{
				GimmickManager.instance.HighlightSlotOnFinalStop( SlotMatchLineType.Invalid, null );
			}
			// Defensive Attackの場合、２回図柄を表示するための対策
			else if( _tacticsMachResultCvData._slotDataListDict != null )
			{
				// Only the entry whose key equals the result's match line is highlighted; if no
				// key matches, no final highlight is shown.
				foreach( KeyValuePair<SlotMatchLineType, List<SlotIdData> > pair in _tacticsMachResultCvData._slotDataListDict )
				{
					if( pair.Key == _tacticsMachResultCvData._slotMatchLine )
					{
						GimmickManager.instance.HighlightSlotOnFinalStop( _tacticsMachResultCvData._slotMatchLine, pair.Value );
					}
				}
			}
			else
			{
				// Without a per-line dictionary, the single slot list is highlighted on the match
				// line.
				GimmickManager.instance.HighlightSlotOnFinalStop( _tacticsMachResultCvData._slotMatchLine, _tacticsMachResultCvData._slotIdDataList );
			}
		}
	}

	///
	/// 演出終了時の後処理
	/// 
	public IEnumerator HandleDeactiveSlotEffectUiCtrl()
	{
		TacticsMachSlotPattern pattern = TacticsMachSlotPatternDbMgr.GetTmSlotPattern( _tacticsMachResultCvData._slotPatternId );
		float delayArgument = 0;
		// No-match and individual-action patterns have no match effect, so the delay stays 0;
		// every other pattern waits the configured gimmick delay.
		if( pattern != TacticsMachSlotPattern.InvalidPattern &&
		   pattern != TacticsMachSlotPattern.IndivisualAction ) // 3図柄がマッチする場合演出の抹消を待つ
		{
			delayArgument = ClientViewConst._setting._cmNewUiSetting._slotMatchGimmickActionDelay;
		}

		// Even with a zero delay this yields, so the battle turn starts on a later frame.
		yield return new WaitForSeconds( delayArgument );

		// バトル開始
		if( _tacticsMachResultCvData._actionCvDataList != null )
		{
			_battleUictrl.StartBattleTurn( _tacticsMachResultCvData._actionCvDataList );
		}
		else
		{
			_battleUictrl.StartBattleTurn();
		}
	}

	protected virtual int	GetMatchSlotId( int slotPatternId )
	{
		// Looks up the pattern's row in the slot pattern database and returns that row's match
		// slot id.
		TacticsMachSlotPatternDbData DbData = TacticsMachSlotPatternDbMgr.Instance.GetTmSlotPatternDataDb( slotPatternId );
		return DbData.matchSlotId;
	}

	public void UpdateNoMatchRandomSlotIdList()
	{
		// The list is cleared first so that only the ids returned by the database call remain in
		// it.
		_noMatchSlotIdList.Clear();
		TacticsMachSlotPatternDbMgr.Instance.GetNoMatchSlotIdList( _noMatchSlotIdList );
	}


	public override void HandleDeactivateEvent()
	{
		base.HandleDeactivateEvent();

		// Tells listeners that the slot machine is now inactive, after the base class has handled
		// deactivation.
		CvEventMgr.SendSlotMachActivatedEvent( new CvEventMgr.SlotMachActivatedEventArgs( false ) );
	}


	private void HandleActivateReelEvent( EventArgs eventArgs )
	{
		CvEventMgr.ActivateReelEventArgs args =  eventArgs as CvEventMgr.ActivateReelEventArgs;
		// _battleSlotIndex selects both the shutter and the reel, so _shutterSpList and
		// _reelUiList must list the reels in the same order.
		GameObject shutterGameObject = _shutterSpList[ args._battleSlotIndex ];
		// The shutter is shown first and hidden again when the reel is active, so it stays visible
		// only for a reel that is being disabled.
		NGUITools.SetActive( shutterGameObject, true );

		ReelUiCtrl reelUiCtrl = _reelUiList[ args._battleSlotIndex ].GetComponent<ReelUiCtrl>();

		if( args._isActive == true )
		{
			// シャッタスプライトを非表示
			NGUITools.SetActive( shutterGameObject, false );
		}
		else
		{
			// シャッタ効果音
			SfxContainer sfx = SfxManager.instance.LoadSfxBySfxId( "close_slot_shutter", 0f, null, LoadSfxCb );
			sfx.SetGameObjectSlot( "1", shutterGameObject );
		}
		// The reel's availability follows the event flag in both cases.
		reelUiCtrl._isAvailable = args._isActive;
	}
	public void LoadSfxCb( SfxContainer cont, SfxEventType eventType, string slotName )
	{
	}

	/// <summary> Overrode the parent function... </summary>
	protected override void ChangeReelCorrectionTestMode( bool testMode )
	{
	}


	// リール1スピン後、不変検査対策のため次のスロットパターンを予測した上でセットする。
	public void SetNextSlotPatternIdPredicted( int slotPatternId )
	{
		_stateMgr._currentSlotPatternPredicted = slotPatternId;
	}

	// スロットパターン選択UIの表示非表示
	private void ActivateDevModeUi()
	{
		// Hidden first so that the picker appears only in dev mode.
		_SlotPatternSelectUi.SetActive(false);

		if(RbDebug._setting._IsDevMode)
		{
			_SlotPatternSelectUi.SetActive(true);

			UIPopupList popupList = _SlotPatternSelectUi.GetComponent<UIPopupList>() as UIPopupList;

			// Shows the stored debug pattern as its picker label; for example, ThreeProvoke
			// appears as "ThreeEvade", and any unlisted pattern shows "Random".
			switch( RbDebug._setting._tmSlotPattern )
			{
			case TacticsMachSlotPattern.InvalidPattern:	popupList.selection = "Random";		break;
			case TacticsMachSlotPattern.IndivisualAction:	popupList.selection = "NotMatch";	break;
			case TacticsMachSlotPattern.TwoNormalAttack:		popupList.selection = "TwoFriend";	break;
			case TacticsMachSlotPattern.ThreeNormalAttack:	popupList.selection = "ThreeFriend";	break;
			case TacticsMachSlotPattern.TwoSpecialAttack:	popupList.selection = "TwoSpecial";	break;
			case TacticsMachSlotPattern.ThreeSpecialAttack:	popupList.selection = "ThreeSpecial";	break;
			case TacticsMachSlotPattern.TwoSearch:			popupList.selection = "TwoCoin";		break;
			case TacticsMachSlotPattern.ThreeSearch:			popupList.selection = "ThreeCoin";	break;
			case TacticsMachSlotPattern.TwoProvoke:			popupList.selection = "TwoEvade";	break;
			case TacticsMachSlotPattern.ThreeProvoke:		popupList.selection = "ThreeEvade";	break;
			case TacticsMachSlotPattern.TwoSleep:			popupList.selection = "TwoSleep";		break;
			case TacticsMachSlotPattern.ThreeSleep:			popupList.selection = "ThreeSleep";	break;
			default:										popupList.selection = "Random";		break;
			}
		}
	}

	// スロットパターンが変更されたら呼ばれる
	public void OnSelectionChange( string selectedSlotPattern )
	{
		// Outside dev mode, picker changes are ignored.
		if(RbDebug._setting._IsDevMode)
		{
			// Reverses the mapping in ActivateDevModeUi; any unknown label falls back to
			// InvalidPattern, the same pattern that "Random" selects.
			switch( selectedSlotPattern )
			{
			case "Random":		RbDebug._setting._tmSlotPattern = TacticsMachSlotPattern.InvalidPattern;			break;
			case "NotMatch":		RbDebug._setting._tmSlotPattern = TacticsMachSlotPattern.IndivisualAction;		break;
			case "TwoFriend":	RbDebug._setting._tmSlotPattern = TacticsMachSlotPattern.TwoNormalAttack;	break;
			case "ThreeFriend":	RbDebug._setting._tmSlotPattern = TacticsMachSlotPattern.ThreeNormalAttack;	break;
			case "TwoSpecial":	RbDebug._setting._tmSlotPattern = TacticsMachSlotPattern.TwoSpecialAttack;	break;
			case "ThreeSpecial":	RbDebug._setting._tmSlotPattern = TacticsMachSlotPattern.ThreeSpecialAttack;	break;
			case "TwoCoin":		RbDebug._setting._tmSlotPattern = TacticsMachSlotPattern.TwoSearch;			break;
			case "ThreeCoin":		RbDebug._setting._tmSlotPattern = TacticsMachSlotPattern.ThreeSearch;			break;
			case "TwoEvade":		RbDebug._setting._tmSlotPattern = TacticsMachSlotPattern.TwoProvoke;			break;
			case "ThreeEvade":	RbDebug._setting._tmSlotPattern = TacticsMachSlotPattern.ThreeProvoke;		break;
			case "TwoSleep":		RbDebug._setting._tmSlotPattern = TacticsMachSlotPattern.TwoSleep;			break;
			case "ThreeSleep":	RbDebug._setting._tmSlotPattern = TacticsMachSlotPattern.ThreeSleep;			break;
			default:				RbDebug._setting._tmSlotPattern = TacticsMachSlotPattern.InvalidPattern;			break;
			}
		}
	}
}
