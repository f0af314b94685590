/*
 * Drives the battle mission scene. On arrival it picks one of three opponent deck views from the
 * races in the opponent's current card set, loads the mission background and either starts a round
 * or resumes the reward phase. After each battle result the losing deck's die animation runs. A
 * win then opens the reward phase or loads the next round's deck from the UI data's list, and a
 * loss offers a paid continue. Continue, reward-again and exit decisions are sent as client
 * requests whose responses re-arm the slot machine, fail the mission or move back to mission
 * selection for the mission's stage.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Entity;

public class BattleMissionSceneUiCtrl : BattleUiCtrl
{
	public PrefabSlot							_TacticsMachUiPs;
	public PrefabSlot							_BattlerKaizinCardDeckUiPs;
	public PrefabSlot							_SlotMachTopUiPs;
	/// <summary>
	/// Taken from the prefab slot in InitUiCtrl; InitGimmickFacility reads its eye lamps, so that
	/// assignment has to happen first.
	/// </summary>
	private SlotMachTopUiCtrl					_SlotMachTopUiCtrl;
	public EnemyKaizinCardDeckUiCtrl			_EnemyKaizinCardDeckUiCtrl;
	public HeroKaizinCardDeckUiCtrl				_HeroKaizinCardDeckUiCtrl;
	public BossKaizinCardDeckUiCtrl				_BossKaizinCardDeckUiCtrl;
	public GameObject							_TopDecoUi;
	public UILabel								_missionNameLb;

	public GameObject							_RewardDecoUi;
	public AutoControlUiCtrl					_AutoControlUiCtrl;
	
	/// <summary>
	/// Mirrors the UI data's state on arrival and switches to Reward when a winning result reports
	/// the reward state.
	/// </summary>
	public BattleMissionState					_battleMissionState = BattleMissionState.Battle;
	
	/// <summary>
	/// The same arrival data as the base _battleUiData, kept here already cast to the mission type.
	/// </summary>
	private BattleMissionBattleUiData			_uiData;
	/// <summary>
	/// The opponent deck for the current round; it starts as the base data's deck and is replaced
	/// from the round list each time a round is won.
	/// </summary>
	private BattleKaizinCardDeckData			_opponentBattleKaizinCardDeckData;
	
	public BattleMissionRewardInfoUiCtrl		_RewardInfoUiCtrl;
	/// <summary>
	/// Loaded in StartReward and unloaded in Deactivate.
	/// </summary>
	private SfxContainer						_rewardBgStx;

    public int                  itemId { get; set; }

	private void Awake()
	{
		AwakeUi(UiId.BattleMissionSceneUi);
	}
	
	public override void Init( IUiInitData initData = null )
	{
		base.Init( initData );
		
		// The three opponent deck views are all initialised, though only one is active during a
		// round.
		_EnemyKaizinCardDeckUiCtrl.Init();
		_HeroKaizinCardDeckUiCtrl.Init();
		_BossKaizinCardDeckUiCtrl.Init();
	}
	
	protected override void InitUiCtrl()
	{
		_tmUiCtrl = _TacticsMachUiPs._go.GetComponent<TacticsMachUiCtrl>();
		_tmUiCtrl.Init( new TacticsMachUiInitData( this ) );
		
		_userKaizinCardDeckUiCtrl = _BattlerKaizinCardDeckUiPs._go.GetComponent<BattlerKaizinCardDeckUiCtrl>();
		_userKaizinCardDeckUiCtrl.Init( new UserKaizinCardDeckUiInitData( this ) );
		
		_SlotMachTopUiCtrl = _SlotMachTopUiPs._go.GetComponent<SlotMachTopUiCtrl>();
	}
	
	protected override void InitGimmickFacility()
	{
		base.InitGimmickFacility();
		
		GimmickFacility		gimmickFacility		= GetComponent<GimmickFacility>();
		gimmickFacility.topEyeLampL[0] = _SlotMachTopUiCtrl._EyeLampLBack;
		gimmickFacility.topEyeLampL[1] = _SlotMachTopUiCtrl._EyeLampLFore;
		gimmickFacility.topEyeLampR[0] = _SlotMachTopUiCtrl._EyeLampRBack;
		gimmickFacility.topEyeLampR[1] = _SlotMachTopUiCtrl._EyeLampRFore;
		gimmickFacility.slotAtlasHoverAsset		= GetComponent<GimmickFacility>().slotAtlasHoverAsset;
	}
	
	protected override void InitEventHandler()
	{
		base.InitEventHandler();

		// The push handler is added with += while the slot machine handler is assigned with =,
		// which replaces any handler already on that event.
		CvEventMgr.HandlePushEvent += new EventHandler( HandlePushEvent );
		
		CvEventMgr.HandleSlotMachActivatedEvent			= new EventHandlerWithArgs( HandleSlotMachActivatedEvent );
	}
	
	public override void Uninit()
	{
		// Tears down in the reverse order of Init, and the base class last.
		_BossKaizinCardDeckUiCtrl.Uninit();
		_HeroKaizinCardDeckUiCtrl.Uninit();
		_EnemyKaizinCardDeckUiCtrl.Uninit();
		
		base.Uninit();
	}
	
	protected override void UninitEventHandler()
	{
		base.UninitEventHandler();

		// Removal works even with a new delegate instance, because delegates compare equal by
		// target and method.
		CvEventMgr.HandlePushEvent -= new EventHandler( HandlePushEvent );
		
		CvEventMgr.HandleSlotMachActivatedEvent			= null;
	}
	
	public override void Activate()
	{
		base.Activate();
		
		// Every opponent view and the reward info start hidden; ActivateAndUpdateAfterMove,
		// StartBattle or StartReward show the right one.
		_EnemyKaizinCardDeckUiCtrl.Deactivate();
		_HeroKaizinCardDeckUiCtrl.Deactivate();
		_BossKaizinCardDeckUiCtrl.Deactivate();
		
		_RewardInfoUiCtrl.Deactivate();
	}
	
	public override void ActivateAndUpdateAfterMove( IUiData uiData )
	{
		base.ActivateAndUpdateAfterMove( uiData );
		
		_uiData = uiData as BattleMissionBattleUiData;
		
		// Must be read before the checks below, because they inspect this deck's current card set.
		_opponentBattleKaizinCardDeckData = _battleUiData._opponentBattleKaizinCardDeckData;

		var missionDbData	= MissionDbMgr.Instance.GetMissionDbData( _uiData._missionId );

		// The hero check runs first, so a set containing both kinds of card uses the hero view.
		// The top decoration and mission name appear only for an ordinary enemy.
		if( IsExistHero( _opponentBattleKaizinCardDeckData ) )
		{
			_opponentKaizinCardDeckUiCtrl = _HeroKaizinCardDeckUiCtrl;
			
			NGUITools.SetActive( _TopDecoUi, false );
			NGUITools.SetActive( _missionNameLb.gameObject, false );
		}
		else if( IsExistBoss( _opponentBattleKaizinCardDeckData ) )
		{
			_opponentKaizinCardDeckUiCtrl = _BossKaizinCardDeckUiCtrl;
			
			NGUITools.SetActive( _TopDecoUi, false );
			NGUITools.SetActive( _missionNameLb.gameObject, false );
		}
		else
		{
			_opponentKaizinCardDeckUiCtrl = _EnemyKaizinCardDeckUiCtrl;
			
			NGUITools.SetActive( _TopDecoUi, true );
			NGUITools.SetActive( _missionNameLb.gameObject, true );
			
			//	ミッション名の表示
			_missionNameLb.text = CapDbMgr.GetCap( missionDbData.nameCapId );
		}

		// Runs after the selection above, because UpdateStealedCoin also goes through
		// _opponentKaizinCardDeckUiCtrl.
		_opponentKaizinCardDeckUiCtrl.UpdateData( _opponentBattleKaizinCardDeckData );
		
		_RewardDecoUi.SetActive( false );
		
		gameObject.audio.Play();
		
		UpdateStealedCoin(0);

		// The background and its tint depend on both the mission's background id and the mission
		// level.
		var bgPathColorData	= MissionBgDbMgr.Instance.GetMissionBgPathColorData( missionDbData.missionBgId, _uiData._missionLv );

		SpriteLoader.LoadSprite( _bgTx, bgPathColorData._path, new Color( bgPathColorData._r, bgPathColorData._g, bgPathColorData._b ) );

		_tmUiCtrl.ActivateAndUpdateAfterMove( new SlotMachUiData( _battleUiData._controlType ) );
		
		bool isActivate	= _battleUiData._controlType == SlotMachControlType.Auto;
		_AutoControlUiCtrl.HandleActivateSceneUi( isActivate );

		_battleMissionState = _uiData._battleMissionState;

		if( _battleMissionState == BattleMissionState.Battle )
		{
			// A resumed save or auto mode skips the card-preparation animation and goes straight
			// to StartBattle.
			if( _uiData._isSavedBattle || _tmUiCtrl._curControlType == SlotMachControlType.Auto )
			{
				// セーブ状態で起動
				// もしくは、オートモードのときは、カード演出なし。
				StartBattle();
			}
			else
			{
				// 新規起動なので、バトルカード演出
				StartBattlePrepareAction();
			}
			
			// スタミナが無い場合
			if( _uiData._userBattleKaizinCardDeckData._curGuts == 0 )
			{
				// When the user's guts are 0, the continue prompt is queued right away, alongside
				// the battle start.
				ActivateConfirmContinuePopUpUi();
			}
		}
		else if( _battleMissionState == BattleMissionState.Reward )
		{
			// The reward slot pattern comes from the client controller, so the slot machine's next
			// outcome is fixed before StartReward activates it.
			var tmSlotPattern	= ClCvCommonInterface.Instance._clCtrl.GetBattleMissionRewardTmSlotPattern();
			var tmSlotPatternId	= TacticsMachSlotPatternDbMgr.GetTmSlotPatternId( tmSlotPattern );
			_tmUiCtrl.SetNextSlotPatternIdPredicted( tmSlotPatternId );
			
			StartReward();
		}
	}
	
	public override void UpdateUi( IUiData uiData )
	{
		base.UpdateUi( uiData );
	}
	
	public override void UpdateStealedCoin( long coin )
	{
		_opponentKaizinCardDeckUiCtrl.UpdateStealedCoin( coin );
	}
	
	public override void Deactivate()
	{
		base.Deactivate();
		
		_EnemyKaizinCardDeckUiCtrl.Deactivate();
		_HeroKaizinCardDeckUiCtrl.Deactivate();
		_BossKaizinCardDeckUiCtrl.Deactivate();
		
		SfxManager.instance.UnloadSfx( _rewardBgStx );
	}
	
	public override void Reset()
	{
		base.Reset();
	}
	
	public override void StartBattleTurn()
	{
		// Reward card popups are queued before the reward-again question.
		ActivateAcquiredCard();
		
		// When the controller reports IsRewardAgain as true, the result popup is shown directly.
		// Otherwise the user is asked whether to spin again for the cost returned by
		// GetBattleMissionRewardAgainEc, which is formatted into the caption.
		if( ClCvCommonInterface.Instance._clCtrl.IsRewardAgain() == true )
		{
			EndBattleMission();
		}
		else
		{
			List<BtData>		tupleList		= new List<BtData>();
			tupleList.Add( new BtData( "confirm", new CallbackType( ReceiveRewardAgain ), true, false ) );
			tupleList.Add( new BtData( "cancel", new CallbackType( EndBattleMission ), true, false ) );
			
			int		rewardAgainEc		= ClCvCommonInterface.Instance._clCtrl.GetBattleMissionRewardAgainEc();
			string	comment				= CapDbMgr.GetCap( "reward_again_confirm", rewardAgainEc );
			PopUpUiData		uiData		= new MsgPopUpUiData( UiId.PopUpUi_Msg, comment, tupleList, MsgPopUpUiType.CloseByTouch, null );
			CvEventMgr.SendActivateQueuedPopUpUiEvent( new CvEventMgr.ActivateQueuedPopUpUiEventArgs( uiData ) );
		}
		
		// Called for every outcome, so a switch from auto to manual also turns the auto UI off
		// here.
		CheckAndStopAutoControl();
	}

	public override void StartBattleTurn( List<ActionCvData> actionCvDataList )
	{
		base.StartBattleTurn( actionCvDataList );
	}
	
	protected override void EndBattleTurn()
	{
		base.EndBattleTurn();
		
		CheckAndStopAutoControl();
	}
	
	private void ReceiveRewardAgain()
	{
		// Sends the reward-again request with true. On NotEnoughCash, a popup is queued whose
		// confirm button exits the mission as cleared. Otherwise the returned slot pattern is set
		// as the predicted next result and the slot machine is reactivated.
		ClCvEventMgr.SendReqReceiveRewardAgainEvent( new ClCvEventMgr.ReqReceiveRewardAgainEventArgs( true ), new EventHandlerWithArgs( eventArgs => {
			ClCvEventMgr.ResReceiveRewardAgainEventArgs		resEventArgs	= eventArgs as ClCvEventMgr.ResReceiveRewardAgainEventArgs;

			if( resEventArgs._clientErrorCode == ClientErrorCode.NotEnoughCash )
			{
				List<BtData>		tupleList		= new List<BtData>();
				tupleList.Add( new BtData( "confirm", new CallbackType( ClickConfirmBtCb ), true, false ) );

				string	comment				= CapDbMgr.GetCap( "not_enough_ec" );
				PopUpUiData		uiData		= new MsgPopUpUiData( UiId.PopUpUi_Msg, comment, tupleList, MsgPopUpUiType.CloseByTouch, null );
				CvEventMgr.SendActivateQueuedPopUpUiEvent( new CvEventMgr.ActivateQueuedPopUpUiEventArgs( uiData ) );
				return;
			}
			else
			{
				var tmSlotPatternId		= TacticsMachSlotPatternDbMgr.GetTmSlotPatternId( resEventArgs._rewardTmSlotPattern );
				_tmUiCtrl.SetNextSlotPatternIdPredicted( tmSlotPatternId );
				_tmUiCtrl.HandleActivateEvent();
			}
		} ) );
	}

	private void ClickConfirmBtCb()
	{
		ExitBattleMission( true );
	}
	
	private void EndBattleMission()
	{
		ActivateBattleResultPopUpUi();
	}

	private void HandleDeactivateBattleResultPopUpUi()
	{
		// Runs when the result popup closes. It declines a further reward with false, and whatever
		// the response, exits as cleared.
		ClCvEventMgr.SendReqReceiveRewardAgainEvent( new ClCvEventMgr.ReqReceiveRewardAgainEventArgs( false ), new EventHandlerWithArgs( eventArgs => {
			ExitBattleMission( true );
		} ) );
	}

	protected override void HandleBattleResult( BattleResultData battleResultData )
	{
		// A null result means the battle is still going, so only the turn is ended and the state
		// reset.
		if( battleResultData != null )
		{
			BattleMissionBattleResultData		resultData		= battleResultData as BattleMissionBattleResultData;
		
			KaizinCardDeckUiCtrl	tmpKaizinCardDeckUiCtrl		= null;
			
			// The losing side plays the die animation: the opponent on a win and the user
			// otherwise. The next step runs only once that animation finishes.
			if( battleResultData._resultType == BattleResultType.Win )
			{
				tmpKaizinCardDeckUiCtrl	= _opponentKaizinCardDeckUiCtrl;
			}
			else
			{
				tmpKaizinCardDeckUiCtrl	= _userKaizinCardDeckUiCtrl;
			}
			
			tmpKaizinCardDeckUiCtrl.StartDieAction( new CallbackType( () => {
				if( battleResultData._resultType == BattleResultType.Win )
				{
					if( resultData._battleMissionState == BattleMissionState.Reward )
					{
						// The reward transition waits for the bonus-time sound to load. Only then
						// are the state switch, end UI, turn end, reset and StartReward run, in
						// that order.
						SfxManager.instance.LoadSfxBySfxId( "battle_mission_bonus_time", ( cont, eventType, slotName ) => {
							_battleMissionState		= resultData._battleMissionState;
							ActivateBattleEndUi( battleResultData );
							EndBattleTurn();
							Reset();
							StartReward();
						} );
					}
					//次のラウンドへ
					else if( resultData._curRoundIndex < resultData._maxRoundCount )
					{
						// The result's round index is used directly as the list index. For
						// example, a result with _curRoundIndex 1 and _maxRoundCount 3 loads
						// element 1, the second deck in the list.
						var battleKaizinCardDeckData	= _uiData._opponentBattleKaizinCardDeckDataList[ resultData._curRoundIndex ];
						
						_opponentBattleKaizinCardDeckData	= battleKaizinCardDeckData;

						UpdateDeck();
					}
				}
				else
				{
					// A loss offers a paid continue rather than ending the mission at once.
					ActivateConfirmContinuePopUpUi();
				}
			} ) );
		}
		else
		{
			EndBattleTurn();
			Reset();
		}

	}
	private void ActivateConfirmContinuePopUpUi()
	{
		// The continue cost is formatted into the caption. Confirm buys the continue, and cancel
		// fails the mission.
		int					continueEc			= ClCvCommonInterface.Instance._clCtrl.GetBattleMissionContinueEc();
		List<BtData>		btDataList			= new List<BtData>();
		btDataList.Add( new BtData( "confirm", new CallbackType( ConfirmContinueBattleMission ), true, false ) );
		btDataList.Add( new BtData( "cancel", new CallbackType( CancelContinueBattleMission ), true, false ) );
		string				comment				= CapDbMgr.GetCap( "continue_battle_mission", continueEc );
		PopUpUiData	uiData	= new MsgPopUpUiData( UiId.PopUpUi_Msg, comment, btDataList, MsgPopUpUiType.CloseByTouch, null, false, 0f, false );
		
		
		CvEventMgr.SendActivateQueuedPopUpUiEvent( new CvEventMgr.ActivateQueuedPopUpUiEventArgs( uiData ) );
		
		CheckAndStopAutoControl();
	}
	
	private void StartReward()
	{
		// Reads the mission id from the base _battleUiData, cast to the mission type.
		BattleMissionBattleUiData		battleUiData		= _battleUiData as BattleMissionBattleUiData;
		_RewardInfoUiCtrl.ActivateAndUpdateUi( battleUiData._missionId );
			
		// Both deck views are hidden for the reward phase; the slot machine is activated a few
		// lines below.
		_opponentKaizinCardDeckUiCtrl.Deactivate();
		_userKaizinCardDeckUiCtrl.Deactivate();
		
		// Kept in a field so that Deactivate can unload this sound.
		_rewardBgStx	= SfxManager.instance.LoadSfxBySfxId( "battle_mission_reward_bg" );

		ClientViewConst._soundMgrCtrl.BgmPlay( UiId.PopUpUi_BattleResult, -1 );
		
		_tmUiCtrl.HandleActivateEvent();
		
		NGUITools.SetActive( _ScreenPanelUi, false );
		
		// BattleEnd and then Default are sent to the gimmick manager in that order.
		GimmickManager.instance.DoAction( GimmickAction.BattleEnd );

		GimmickManager.instance.DoAction( GimmickAction.Default );

		NGUITools.SetActive( _TopDecoUi, true );
		
		_RewardDecoUi.SetActive( true );

	}
	
	private void ConfirmContinueBattleMission()
	{
		// The continue request carries no arguments. On NotEnoughCash, a message is queued and the
		// mission is failed through CancelContinueBattleMission. On success, the user's guts are
		// set from the response and the slot machine is reactivated.
		ClCvEventMgr.SendReqContinueBattleMissionEvent( null, new EventHandlerWithArgs( eventArgs => {
			
			ClCvEventMgr.ResContinueBattleMissionEventArgs		resEventArgs	= eventArgs as ClCvEventMgr.ResContinueBattleMissionEventArgs;
			
			//	エラー処理
			if( resEventArgs._clientErrorCode == ClientErrorCode.NotEnoughCash )
			{
				MsgPopUpUiData				uiData			= new MsgPopUpUiData( UiId.PopUpUi_Msg, CapDbMgr.GetCap( "not_enough_ec" ), null, MsgPopUpUiType.CloseByTouch, null );

				CvEventMgr.SendActivateQueuedPopUpUiEvent( new CvEventMgr.ActivateQueuedPopUpUiEventArgs( uiData ) );
				
				CancelContinueBattleMission();
				return;
			}
			else
			{
				_userKaizinCardDeckUiCtrl.UpdateCurGutsAndGutsUi( resEventArgs._curGuts );
			
				_tmUiCtrl.HandleActivateEvent();
			}
		} ) );
	}
	
	private void CancelContinueBattleMission()
	{
		// The mission-fail sound popup exits as not cleared when it closes, and the fail voice
		// starts at the same time.
		PopUpUiData		uiData		= new SfxPopUpUiData( "mission_fail", new CallbackType( MissionFailSfx_DeactivateCb ) );
		CvEventMgr.SendActivateQueuedPopUpUiEvent( new CvEventMgr.ActivateQueuedPopUpUiEventArgs( uiData ) );
		
		ClientViewConst._soundMgrCtrl.SfxVoicePlay( "mission_fail" );
	}
	
	private void MissionFailSfx_DeactivateCb()
	{
		ExitBattleMission( false );
	}

	private void ExitBattleMission( bool isCleared )
	{
		bool		isBossBattleMode		= false;
		bool		isSkipMode				= false;
		bool		isSaveMode				= false;

		// The auto-control request with all three flags false is sent before the exit request. The
		// exit response then moves to mission selection.
		ClCvEventMgr.SendReqActivateAutoControlEvent( new ClCvEventMgr.ReqActivateAutoControlEventArgs( isBossBattleMode, isSkipMode, isSaveMode ) );
		
		ClCvEventMgr.SendReqExitBattleMissionEvent( new ClCvEventMgr.ReqExitBattleMissionEventArgs( isCleared ), HandleResExitBattleMissionEvent );
	}
	
	/// <summary>
	/// Uses the same opponent view selection as on arrival, but leaves the mission name label text
	/// unchanged.
	/// </summary>
	private void UpdateDeck()
	{
		if( IsExistHero( _opponentBattleKaizinCardDeckData ) )
		{
			_opponentKaizinCardDeckUiCtrl = _HeroKaizinCardDeckUiCtrl;
			
			NGUITools.SetActive( _TopDecoUi, false );
			NGUITools.SetActive( _missionNameLb.gameObject, false );
		}
		else if( IsExistBoss( _opponentBattleKaizinCardDeckData ) )
		{
			_opponentKaizinCardDeckUiCtrl = _BossKaizinCardDeckUiCtrl;
			
			NGUITools.SetActive( _TopDecoUi, false );
			NGUITools.SetActive( _missionNameLb.gameObject, false );
		}
		else
		{
			_opponentKaizinCardDeckUiCtrl = _EnemyKaizinCardDeckUiCtrl;
			
			NGUITools.SetActive( _TopDecoUi, true );
			NGUITools.SetActive( _missionNameLb.gameObject, true );
		}
		
		_opponentKaizinCardDeckUiCtrl.UpdateData( _opponentBattleKaizinCardDeckData );

		// Hero and boss rounds play an intro animation before StartBattle; other rounds start at
		// once.
		if( IsExistHero( _opponentBattleKaizinCardDeckData ) || IsExistBoss( _opponentBattleKaizinCardDeckData ) )
		{
			BattleMissionBattleUiData		battleUiData		= _battleUiData as BattleMissionBattleUiData;

			//	ヒーローボス演出アニメ
			_aniMgr.Add( new BossHeroIntroAni( battleUiData._missionId ) );
			_aniMgr.StartAni( new CallbackType( StartBattle ) );
		}
		else
		{
			StartBattle();
		}
	}

	protected override void ActivateBattleEndUi( BattleResultData battleResultData )
	{
		base.ActivateBattleEndUi( battleResultData );
	}
	
	//獲得カードがあれば演出開始
	private void ActivateAcquiredCard()
	{
		List<RewardQuantity>	rewardList	= null;
		// Results arrive through the out parameter. A null list queues nothing, and each reward
		// gets its own confirm popup carrying the current auto flag.
		ClCvCommonInterface.Instance._clCtrl.GetBattleMissionRewardList( out rewardList );

		if( rewardList != null )
		{
			foreach( var reward in rewardList )
			{
				bool		isAuto		= _tmUiCtrl._curControlType == SlotMachControlType.Auto;
				RewardConfirmPopUpUiData		uiData		= new RewardConfirmPopUpUiData( RewardConfirmPopUpType.BattleMissionReward, reward, isAuto );
				CvEventMgr.SendActivateQueuedPopUpUiEvent( new CvEventMgr.ActivateQueuedPopUpUiEventArgs( uiData ) );
			}
		}
	}
	
	protected override void ActivateBattleResultPopUpUi()
	{
		bool	isAuto	= false;
		
		if( _tmUiCtrl._curControlType == SlotMachControlType.Auto )
		{
			isAuto	= true;
		}
		
		// Closing this popup calls HandleDeactivateBattleResultPopUpUi, which leads to the exit.
		BattleResultUiData		uiData		= new BattleResultUiData( _battleResultData, new CallbackType( HandleDeactivateBattleResultPopUpUi ), isAuto );
		CvEventMgr.SendActivateQueuedPopUpUiEvent( new CvEventMgr.ActivateQueuedPopUpUiEventArgs( uiData ) );
	}
	
	protected override void EndCardMatchBuffCb()
	{
		base.EndCardMatchBuffCb();
	}
	
	protected override void StartBattle()
	{
		base.StartBattle();
		
		// All three views are hidden before the selected one is activated with the current deck,
		// so only one is ever left shown.
		_HeroKaizinCardDeckUiCtrl.Deactivate();
		_BossKaizinCardDeckUiCtrl.Deactivate();
		_EnemyKaizinCardDeckUiCtrl.Deactivate();
		
		if( IsExistHero( _opponentBattleKaizinCardDeckData ) )
		{
			_opponentKaizinCardDeckUiCtrl = _HeroKaizinCardDeckUiCtrl;
		}
		else if( IsExistBoss( _opponentBattleKaizinCardDeckData ) )
		{
			_opponentKaizinCardDeckUiCtrl = _BossKaizinCardDeckUiCtrl;
		}
		else
		{
			_opponentKaizinCardDeckUiCtrl = _EnemyKaizinCardDeckUiCtrl;
		}

		_opponentKaizinCardDeckUiCtrl.ActivateAndUpdateUi( _opponentBattleKaizinCardDeckData );
		
		int		curRoundIndex		= ClCvCommonInterface.Instance._clCtrl.GetCurRoundIndex();
		int		maxRoundCount		= ClCvCommonInterface.Instance._clCtrl.GetMaxRoundCount();
		// Every round except the last gets a numbered start popup, and closing it ends the turn;
		// the last round activates the slot machine directly. For example, with a max of 3, index
		// 0 shows round1_start, index 1 shows round2_start, and index 2 shows no popup.
		if( curRoundIndex < maxRoundCount - 1 )
		{
			string					sfxId				= string.Format( "round{0:d}_start", curRoundIndex + 1 );

			SfxPopUpUiData			sfxPopUpUiData	= new SfxPopUpUiData( sfxId, new CallbackType( () => {
				EndBattleTurn();
			} ) );

			CvEventMgr.SendActivateQueuedPopUpUiEvent( new CvEventMgr.ActivateQueuedPopUpUiEventArgs( sfxPopUpUiData ) );
		}
		else
		{
			_tmUiCtrl.HandleActivateEvent();
		}
		
		CheckAndStopAutoControl();

		_AllOutAttackUiCtrl.Deactivate();
	}
	
	/// <summary>
	/// Returns true at the first card in the current card set whose enemy race resolves to
	/// RaceType.UniversalCop; an empty set returns false.
	/// </summary>
	private bool IsExistHero( BattleKaizinCardDeckData deckData )
	{
		bool	existHero	= false;
		
		var		curKaizinCardSet	= deckData.GetCurKaizinCardSetCvData();

		foreach( var kaizinCard in curKaizinCardSet._battleKaizinCardCvDataList )
		{
			var		enemy			= EnemyDbMgr.Instance.GetEnemyDbData( kaizinCard._battlekaizinCardData._id );

			var raceType	= EnemyDbMgr.GetRaceType( enemy.race );

			if( raceType == RaceType.UniversalCop )
			{
				existHero	= true;
				
				break;
			}
		}
		
		return existHero;
	}

	/// <summary>
	/// Returns true at the first card in the current card set whose enemy race resolves to
	/// RaceType.Hero; an empty set returns false.
	/// </summary>
	private bool IsExistBoss( BattleKaizinCardDeckData deckData )
	{
		bool	existBoss	= false;
		
		var		curKaizinCardSet	= deckData.GetCurKaizinCardSetCvData();
		
		foreach( var kaizinCard in curKaizinCardSet._battleKaizinCardCvDataList )
		{
			var		enemy			= EnemyDbMgr.Instance.GetEnemyDbData( kaizinCard._battlekaizinCardData._id );
			
			var raceType	= EnemyDbMgr.GetRaceType( enemy.race );
			
			if( raceType == RaceType.Hero )
			{
				existBoss	= true;

				break;
			}
		}
		
		return existBoss;
	}
	
	private void CheckAndStopAutoControl()
	{
		// Acts only on a change of control type, and only when the new type is Manual.
		if( _tmUiCtrl._curControlType != _tmUiCtrl._oldControlType )
		{
			if( _tmUiCtrl._curControlType == SlotMachControlType.Manual )
			{
				//オートを自動でOFF
				_AutoControlUiCtrl.StopAutoControl();
			}
		}
	}
	
	private void ConfirmStopAutoControl()
	{
		//	オートをOFF
		bool		resInit		= false;
		// Sends the auto-control request with false, true and true. It runs only from the confirm
		// button of the stop-auto popup.
		ClCvEventMgr.SendReqActivateAutoControlEvent( new ClCvEventMgr.ReqActivateAutoControlEventArgs( resInit, true, true ) );
	}

	protected override ContentType GetContentType()
	{
		var battleMissionBattleUiData		= _battleUiData as BattleMissionBattleUiData;
		var contentType	= ClientCommonFunc.GetContentTypeByMissionDbId( battleMissionBattleUiData._missionId );

		return contentType;
	}
	
	protected void HandleResExitBattleMissionEvent ( System.EventArgs eventArgs )
	{
		// The mission id is mapped to its stage, so mission selection reopens on that stage.
		int		stageId		= MissionDbMgr.GetStageDbId( _uiData._missionId );
		var		uiData		= new CvEventMgr.MoveUiEventArgs( UiId.MissionSelectSceneUi, new MissionSelectSceneUiData( UiId.MissionSelectUi, stageId ) );
		CvEventMgr.SendMoveUiEvent( this, uiData );
	}

	protected void HandleResBattleMissionRetreatBattleEvent ( System.EventArgs eventArgs )
	{
		AcdBattleCommandUiArgs		arg			= new AcdBattleCommandUiArgs( 0L );
		// The command popup's close callback returns to mission selection for the mission's stage.
		CommandUiData				uiData		= new CommandUiData( new CommandUiDeacivateCbType( CommandUi_DeactivateCb ), arg );
		CvEventMgr.SendActivateQueuedPopUpUiEvent( new CvEventMgr.ActivateQueuedPopUpUiEventArgs( uiData ) );
	}

	private void CommandUi_DeactivateCb( CommandUiArgs commandUiArgs )
	{
		int			stageId		= MissionDbMgr.GetStageDbId( _uiData._missionId );
		var			uiData		= new CvEventMgr.MoveUiEventArgs( UiId.MissionSelectSceneUi, new MissionSelectSceneUiData( UiId.MissionSelectUi, stageId ) );
		CvEventMgr.SendMoveUiEvent( this, uiData );
	}

	protected override void HandleClickMenuUiExitBtEvent( System.EventArgs eventArgs )
	{
		// Leaving from the menu takes the same path as declining a continue, so the mission exits
		// as not cleared.
		CancelContinueBattleMission();
	}

	private void HandlePushEvent( object eventSender, System.EventArgs eventArgs )
	{
		// Raising the flag is the only effect; the flag is never reset to false here.
		_uiData.UpdateRecivedRaidPush( true );
	}

	private void HandleSlotMachActivatedEvent( System.EventArgs eventArgs )
	{
		CvEventMgr.SlotMachActivatedEventArgs		_eventArgs		= eventArgs as CvEventMgr.SlotMachActivatedEventArgs;

		_AutoControlUiCtrl.HandleSlotMachActivate( _eventArgs._isActivated );
	}

	public override void HandleClickLeverBtEvent()
	{
		// The result request carries null arguments and no response handler.
		ClCvEventMgr.SendReqTmResultDataCvEvent( new ClCvEventMgr.ReqTmResultDataCvEventArgs( null ), null );
	}

	public void HandleClickStartAutoControlBt()
	{
		_AutoControlUiCtrl.StartAutoControl();
	}
	
	public void HandleClickStopAutoControlBt()
	{
		// The confirm popup appears only while auto mode is active, and its cancel button has no
		// callback, so cancelling only closes the popup.
		if( _tmUiCtrl._curControlType == SlotMachControlType.Auto )
		{
			List<BtData>			tupleList		= new List<BtData>();
			tupleList.Add( new BtData( "confirm", new CallbackType( ConfirmStopAutoControl ), true, false ) );
			tupleList.Add( new BtData( "cancel", null, true, false ) );
			string					comment			= CapDbMgr.GetCap( "confirm_stop_auto_control" );
			PopUpUiData		uiData	= new MsgPopUpUiData( UiId.PopUpUi_Msg, comment, tupleList, MsgPopUpUiType.CloseByTouch, null );
			CvEventMgr.SendActivateQueuedPopUpUiEvent( new CvEventMgr.ActivateQueuedPopUpUiEventArgs( uiData ) );
		}
	}
}
