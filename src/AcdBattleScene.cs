/*
 * Runs one normal battle inside a mission and settles its rewards. InitHandler wires the enter,
 * exit, retreat and result handlers into ClCvEventMgr. The enter request builds both decks,
 * restoring guts and the card set from a battle save when one is given. It then records the
 * opponents in the in-game scene, posts a battle-begin request, returns the UI data once helpers
 * are entered, and writes a fresh battle save. The result request posts battle-end and fills the
 * shared _battleRewardData: a weighted card draw, tutorial cards and coin on a win, or a coin
 * deduction otherwise. Retreat deducts coin and deletes the save; exit applies and then resets the
 * in-game mission reward data.
 */
using System;
using System.Collections.Generic;
using Utage;
using JsonFx.Json;
using Entity;

/// <summary>
/// 通常バトルシーン
/// </summary>
public class AcdBattleScene : BattleScene
{
	/// <summary>
	/// Owning in-game scene; its mission data, level manager, reward data and saved-battle record
	/// are read and written by every handler here.
	/// </summary>
	public InGameScene _inGameScene { get; private set; }
	/// <summary>
	/// Holds -1 while no battle is running. The enter handler sets it from the request and the exit
	/// handler resets it to -1.
	/// </summary>
	public int _missionId { get; private set; }

	//=========================================================================
	// メソッド
	//=========================================================================

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public AcdBattleScene( ClientLogic clientLogic, InGameScene inGameScene ) : base( clientLogic, SceneId.AcdBattleScene )
	{
		_inGameScene = inGameScene;
		// A single reward object that lives as long as the scene. The result and retreat handlers
		// clear it or add to it, then broadcast it.
		_battleRewardData = new BattleRewardData();
		_missionId = -1;
	}

	/// <summary>
	/// 初期化
	/// </summary>
	public override void Init()
	{
		base.Init();
	}

	/// <summary>
	/// 各ハンドラを初期化する
	/// </summary>
	public override void InitHandler()
	{
		base.InitHandler();

		// Each handler is assigned to a ClCvEventMgr slot, so these requests reach this scene only
		// after InitHandler has run.
		ClCvEventMgr.HandleReqEnterAcdBattleEvent = HandleReqEnterAcdBattleEvent;
		ClCvEventMgr.HandleReqExitAcdBattleEvent = HandleReqExitAcdBattleEvent;
		ClCvEventMgr.HandleReqRetreatAcdBattleEvent = HandleReqRetreatAcdBattleEvent;
		ClCvEventMgr.HandleReqTmResultDataCvEvent = HandleReqTmResultDataCvEvent;
	}


	/// <summary>
	/// 報酬を計算する
	/// </summary>
	private void ProcessReward()
	{
		// Mission id, current mission level and the mission's drop slot pattern together select a
		// card event, whose probability list drives one weighted draw.
		MissionDbData missionDbData = MissionDbMgr.Instance.GetMissionDbData( _inGameScene._missionDataCl._id );
		int missionLv = _inGameScene._missionLvMgr.GetMissionLv();
		int dropSlotPatternDbId = missionDbData.dropSlotPatternDbId;
		long cardEventId = missionDbData.GetCardEventId( missionLv, dropSlotPatternDbId );
		MissionEventData missionEvent = MissionEventDbMgr.Instance.GetMissionEventData( cardEventId );

		List<ProbData> probList = new List<ProbData>();
		missionEvent.GetProbList( probList );

		// Each pair holds an index into probList and that entry's weight. For weights 0.5, 0.3 and
		// 0.2 the pairs are (0,0.5), (1,0.3) and (2,0.2), and the returned key picks the ProbData
		// whose id is granted.
		List<System.Collections.Generic.KeyValuePair<int,float>> choicesList = new List<System.Collections.Generic.KeyValuePair<int, float>>();
		for( int i = 0; i < probList.Count; ++i )
		{
			ProbData probData = probList[ i ];
			choicesList.Add( new System.Collections.Generic.KeyValuePair<int, float>( i, probData.prob ) );
		}

		int getIndex = ClientCommonFunc.GetRandomKeyByProb( choicesList );
		ProbData getProbData = probList[ getIndex ];

		// パターンを見て分けないといけない
		CmSlotPattern slotPattern = CmSlotPatternDbMgr.GetCmSlotPattern( dropSlotPatternDbId );
		// Steal patterns grant the drawn id as a parts card and search patterns grant it as a
		// kaizin card. Any other pattern adds no card, but the coin below is still added.
		switch( slotPattern )
		{
		case CmSlotPattern.TwoSteal:
		case CmSlotPattern.ThreeSteal:
			_battleRewardData.AddPartsCard( getProbData.id );
			break;

		case CmSlotPattern.TwoSearch:
		case CmSlotPattern.ThreeSearch:
			_battleRewardData.AddKaizinCard( getProbData.id );
			break;
		}
		
		// コインも足しておく
		_battleRewardData.AddRewardCoin( _inGameScene._missionRewardData._cmResultCoin );
	}


	/// <summary>
	/// 戦闘後のチュートリアルデータをカードに追加処理する
	/// </summary>
	private void ProcessTutorialReward()
	{
		// A null list means there is no tutorial reward. Entries whose cardType is neither
		// "kaizin" nor "parts" are skipped.
		if( _tutorialCardRewardList != null )
		{
			foreach( MiscCmd_CardReward card in _tutorialCardRewardList )
			{
				if( card.cardType == "kaizin" )
				{
					_battleRewardData.AddKaizinCard( card.cardId );
				}
				else if( card.cardType == "parts" )
				{
					_battleRewardData.AddPartsCard( card.cardId );
				}
			}
		}
	}


	//=========================================================================
	// セーブ関連
	//=========================================================================

	protected override void SaveBattle()
	{
		// The base save runs first. This then snapshots both sides' current guts, the user's card
		// set index and the battle buff item flag, which the enter handler passes back into the
		// deck Init calls when a save is present.
		base.SaveBattle();

		BattleSaveData saveData = new BattleSaveData();
		saveData._userCurGuts = _userKaizinCardDeck._curGuts;
		saveData._userKaizinCardSetIndex = _userKaizinCardDeck._curKzCardSetIndex;
		saveData._opponentCurGuts = _opponentKaizinCardDeck._curGuts;

		saveData._isActiveBattleBuffItem = _clientLogic._normalItemMgr._isActiveBattleBuffItem;

		SaveMgr.SaveBattle( saveData );

		// ディスクに保存完了する前にゲームを閉じる場合でもセーブが間に合うように
		SaveMgr.SaveToDisk();
	}

	/// <summary>
	/// Removes both the scene's record written by SaveAcdBattle on enter and the battle save
	/// itself, so a later start does not resume this battle.
	/// </summary>
	public override void ClearBattleSaveData()
	{
		// ゲームを終了するため、ノーマルセーブを消す
		_inGameScene.ClearSavedAcdBattle();
		SaveMgr.ClearBattleSaveData();
	}


	//=========================================================================
	// 各ハンドラ
	//=========================================================================

	/// <summary>
	/// バトルオペレーターから相手がヒーローであるか判定
	/// </summary>
	bool IsExistHero( List<BattleKaizinCardData> opponentKaizinCardList )
	{
		// Returns true at the first opponent whose enemy race maps to RaceType.Hero. An empty list
		// returns false.
		bool isExistHero = false;

		foreach( BattleKaizinCardData battleKaizinCardData in opponentKaizinCardList )
		{
			EnemyDbData enemyDbData = EnemyDbMgr.Instance.GetEnemyDbData( battleKaizinCardData._id );
			if( EnemyDbMgr.GetRaceType( enemyDbData.race ) == RaceType.Hero )
			{
				isExistHero = true;
				break;
			}
		}

		return isExistHero;
	}

	/// <summary>
	/// 経過報酬をマイナスにする
	/// </summary>
	long DecRewardCoin()
	{
		// Picks the coin deduction from the mission reward data. A penalty of 30 gives -30, and a
		// penalty of -1 gives 0. Any other penalty of 0 or below removes the whole result coin, so
		// a result coin of 50 gives -50. The amount is added to _battleRewardData and also
		// returned.
		long decRewardCoin = 0;

		if( _inGameScene._missionRewardData._cmPaneltyCoin > 0 )
		{
			decRewardCoin = -_inGameScene._missionRewardData._cmPaneltyCoin;
		}
		// 敗北でマイナスなし
		else if( _inGameScene._missionRewardData._cmPaneltyCoin != -1 )
		{
			decRewardCoin = -_inGameScene._missionRewardData._cmResultCoin;
		}
		_battleRewardData.AddRewardCoin( decRewardCoin );

		return decRewardCoin;
	}

	protected override int GetRandomSlotPatternId()
	{
		// Auto slot control in the in-game scene switches the pattern table used for the draw from
		// _slotPatternProbId.
		bool isActiveAutoMode = (_inGameScene._slotMachControlType == SlotMachControlType.Auto);
		return TacticsMachSlotPatternDbMgr.Instance.GetRandomSlotPatternId( _slotPatternProbId, isActiveAutoMode );
	}

	/// <summary>
	/// AcdBattleシーンへ入る
	/// </summary>
	void HandleReqEnterAcdBattleEvent( EventArgs eventArgs )
	{
		UtageToolKit.Assert( eventArgs != null, "ClCvEventMgr.ReqEnterAcdBattleEventArgsを指定してください" );

		// The as-cast yields null for any other argument type, so the request must carry
		// ReqEnterAcdBattleEventArgs.
		ClCvEventMgr.ReqEnterAcdBattleEventArgs args = eventArgs as ClCvEventMgr.ReqEnterAcdBattleEventArgs;

		_missionId = args._missionId;

		List<BattleKaizinCardData> userKaizinCardList = new List<BattleKaizinCardData>();

		List<KaizinCardData> kaizinCardList = new List<KaizinCardData>();
		_clientLogic._kaizinCardMgr.GetEquipKaizinCardList( kaizinCardList );
		foreach( KaizinCardData kaizinCardData in kaizinCardList )
		{
			// Each equipped kaizin card is wrapped as a battle card with the second argument fixed
			// at 1.
			BattleKaizinCardData battleKaizinCardData = new BattleKaizinCardData( kaizinCardData, 1 );
			userKaizinCardList.Add( battleKaizinCardData );
		}

		_battleData = new BattleData( BattleType.AcdBattle, userKaizinCardList, OpponentType.Enemy, args._opponentKaizinCardList );

		// BattlerKaizinCardDeck の初期化 ---------------------------------
		List<ActionCvData> buffActionCvDataList = new List<ActionCvData>();
		_userKaizinCardDeck = new BattlerKaizinCardDeck( this );
		if( args._battleSaveData != null )
		{
			_userKaizinCardDeck.Init( userKaizinCardList, ref buffActionCvDataList, args._battleSaveData._userCurGuts, args._battleSaveData._userKaizinCardSetIndex );
		}
		else
		{
			_userKaizinCardDeck.Init( userKaizinCardList, ref buffActionCvDataList ); // 指定しなければ基準値になる
		}
		// ----------------------------------------------------------------

		// BossKaizinCardDeck の初期化 ------------------------------------
		CmSlotPattern cmSlotPattern = CmSlotPatternDbMgr.GetCmSlotPattern( args._cmSlotPatternDbId );
		// With TwoDanger, a Boss deck is used if any opponent is a hero and an Enemy deck
		// otherwise. With ThreeDanger, a MissionHeroDeck is used.
		if( cmSlotPattern == CmSlotPattern.TwoDanger )
		{
			if( IsExistHero( args._opponentKaizinCardList ) )
			{
				_opponentKaizinCardDeck = new BossKaizinCardDeck( this );
			}
			else
			{
				_opponentKaizinCardDeck = new EnemyKaizinCardDeck( this );
			}
		}
		else if( cmSlotPattern == CmSlotPattern.ThreeDanger )
		{
			_opponentKaizinCardDeck = new MissionHeroDeck( this );
		}
		else
		{
			UtageToolKit.Assert( false, "ONEか必須なんだけどコンパイル回避用assertだよ" );
		}
		// Only the opponent's guts are restored from the save; the opponent has no card set index
		// to restore.
		if( args._battleSaveData != null )
		{
			_opponentKaizinCardDeck.Init( args._opponentKaizinCardList, ref buffActionCvDataList, args._battleSaveData._opponentCurGuts );
		}
		else
		{
			_opponentKaizinCardDeck.Init( args._opponentKaizinCardList, ref buffActionCvDataList ); // 指定しなければ基準値になる
		}
		// ----------------------------------------------------------------

		BattleKaizinCardDeckData userDeckData = _userKaizinCardDeck.GetBattleKaizinCardDeckData();
		BattleKaizinCardDeckData opponentDeckData = _opponentKaizinCardDeck.GetBattleKaizinCardDeckData();

		// セーブデータがあるならセーブ内容を取得
		if( args._inGameSaveData != null )
		{
			// A resumed mission restores result coin and penalty coin, which DecRewardCoin and
			// ProcessReward later read.
			_inGameScene._missionRewardData._cmResultCoin = args._inGameSaveData._cmResultCoin;
			_inGameScene._missionRewardData._cmPaneltyCoin = args._inGameSaveData._cmPaneltyCoin;
		}
		int missionLv = _inGameScene._missionLvMgr.GetMissionLv();
		bool isSavedBattle = (args._battleSaveData != null);

		// 敵カードだから、覚えておかないといけない
		_inGameScene.SaveAcdBattle( args._cmSlotPatternDbId, args._opponentKaizinCardList );

		// 戦闘の開始
		BeginMiscBattleParam param = new BeginMiscBattleParam();
		// Asks the server for two helpers, which are handed to HandleEnterBattle in the response.
		param.helperCnt = 2;
		ClientResource.Post( ClientResource.GetUri( "/players/{0}/miscBattle/begin", _clientLogic._accountClData._playerId ), param,
		                     (res) => {
			BeginMiscBattleResult beginMiscBattleResult = JsonReader.Deserialize<BeginMiscBattleResult>( res.recvString );

			// Server-side changes from the begin response are applied before the battle is
			// entered.
			_clientLogic.UpdateUnifiedChanged( beginMiscBattleResult.uc );

			// 一時的にユーザ情報を入れている
			HandleEnterBattle( beginMiscBattleResult.helpers, () => {
				// Built only in HandleEnterBattle's callback, after helpers are entered, and
				// returned to the requester through the response event.
				AcdBattleUiData uiData = new AcdBattleUiData( userDeckData, opponentDeckData, buffActionCvDataList, _inGameScene._missionDataCl._id, missionLv, _allOutAttackValue, args._receivedRaidPush, isSavedBattle );
				ClCvEventMgr.SendResEnterAcdBattleEvent( new ClCvEventMgr.ResEnterAcdBattleEventArgs( uiData ) );
			}
			);

			// セーブ
			SaveBattle();
		}
		);
	}


	/// <summary>
	/// 通常シーンに移行
	/// </summary>
	void HandleReqExitAcdBattleEvent( EventArgs eventArgs )
	{
		// Exit reads the outcome and the coin shown from the request's own result data, not from
		// _battleRewardData.
		UtageToolKit.Assert( eventArgs != null, "ClCvEventMgr.ReqExitAcdBattleEventArgsを指定してください" );

		ClCvEventMgr.ReqExitAcdBattleEventArgs args = eventArgs as ClCvEventMgr.ReqExitAcdBattleEventArgs;

		_missionId = -1;

		// The scene's mission reward data is applied first and reset only after the response is
		// sent.
		_inGameScene.ApplyMissionRewardData( _inGameScene._missionRewardData );

		ClCvEventMgr.SendResExitAcdBattleEvent( new ClCvEventMgr.ResExitAcdBattleEventArgs( args._battleType, args._battleResultData._resultType, args._battleResultData._battleRewardData._coin ) );

		// 必要な報酬を獲得したので、報酬内容は捨てる
		_inGameScene._missionRewardData.Reset();

		// 負け、かつ、初回バトル戦闘後イベントチェック済みでないならば、現在座標を記録する
		if( args._battleResultData._resultType == BattleResultType.Lose
		&&  !SaveMgr.IsSavedOpenBattleNewbieHelperKey() )
		{
			// A defeat is recorded only while the newbie-helper key has not been saved.
			SaveMgr.SaveDefeatAcdBattle();
		}
	}

	/// <summary>
	/// 敗北時撤退AcdBattleシーンに移行
	/// </summary>
	void HandleReqRetreatAcdBattleEvent( EventArgs eventArgs )
	{
		// バトルオペレーターにて敗北処理を行ってきたゲーム報酬をゼロにして マイナスを計算
		_battleRewardData.Clear();
		// Rewards already gathered are cleared first, so the broadcast carries only the coin
		// deduction, and the response reports that same amount.
		long decCoin = DecRewardCoin();
		ClEventMgr.SendApplyBattleRewardDataEvent( new ClEventMgr.ApplyBattleRewardDataEventArgs( _battleRewardData ) );

		ClCvEventMgr.SendResRetreatAcdBattleEvent( new ClCvEventMgr.ResRetreatAcdBattleEventArgs( decCoin ) );
		// 敗北による撤退のためにセーブファイルを削除
		ClearBattleSaveData();
	}


	/// <summary>
	/// バトルの結果データを要求する
	/// </summary>
	protected override void HandleReqBattleResultEvent( EventArgs eventArgs )
	{
		UtageToolKit.Assert( eventArgs != null, "ClCvEventMgr.ReqBattleResultEventArgsを指定してください" );

		ClCvEventMgr.ReqBattleResultEventArgs args = eventArgs as ClCvEventMgr.ReqBattleResultEventArgs;

		// バトルオペレーターで勝敗が決まっているはずなのでチェックする
		BattleResultData battleResultData = null;
		// With no decided result, the callback is answered at once with null result data and no
		// server call is made.
		if( _battleResult != BattleResultType.InvalidResultType )
		{
			EndMiscBattleParam param = new EndMiscBattleParam();
			ClientResource.Post( ClientResource.GetUri( "/players/{0}/miscBattle/end", _clientLogic._accountClData._playerId ), param,
			                     (res) => {
				EndMiscBattleResult endMiscBattleResult = JsonReader.Deserialize<EndMiscBattleResult>( res.recvString );

				// The end response's change set may be null; it is applied only when present and
				// is checked again before collection points are read.
				if( endMiscBattleResult.uc != null )
				{
					_clientLogic.UpdateUnifiedChanged( endMiscBattleResult.uc );
				}

				// 一時的にユーザ用データを入れている
				if( _battleResult == BattleResultType.Win )
				{
					// Card and coin rewards are added first, then any tutorial cards, all into the
					// same _battleRewardData.
					ProcessReward();
					
					// チュートリアルフラグを含んでいるならば追加報酬データとして追加
					ProcessTutorialReward();
				}
				else
				{
					// A non-win drops every pending reward and leaves only the coin deduction.
					_battleRewardData.Clear();
					DecRewardCoin();
				}
				
				
				// 収集イベント開催中ならポイントを反映する
				if( ClCvCommonInterface.Instance._clCtrl.IsExistEvent( (int)EventType.ExplorerCollection )
				&&  endMiscBattleResult.uc != null
				&&  endMiscBattleResult.uc.itemCollectionPnt != null )
				{
					// Collection points are added only while the collection event runs and the
					// server sent a point delta.
					_battleRewardData.SetCollectionEventPoint( endMiscBattleResult.uc.itemCollectionPnt.delta );
				}
				
				// Rewards are broadcast before the result data is built and returned through the
				// request's callback.
				ClEventMgr.SendApplyBattleRewardDataEvent( new ClEventMgr.ApplyBattleRewardDataEventArgs( _battleRewardData ) );

				battleResultData = new BattleResultData( _battleData._battleType, _battleResult, _maxDamage, _battleRewardData );
				args._handleResBattleResultEvent( new ClCvEventMgr.ResBattleResultEventArgs( _battleResult, battleResultData ) );
			}
			);
		} else {
			args._handleResBattleResultEvent ( new ClCvEventMgr.ResBattleResultEventArgs( _battleResult, battleResultData ) );
		}
	}
}
