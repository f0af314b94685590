/*
 * Runs a boss battle against a single hero enemy chosen from the mission. A fresh entry first
 * posts mission-room begin, while a continue goes straight to building the battle. Building the
 * battle sets the in-game mission id and level, builds both decks without any save restore, posts
 * battle-begin and returns the UI data once helpers are entered. The result request posts
 * battle-end and reports an empty reward plus any collection event points. On a win, exit saves
 * hero clear states and the recorded actions through mission-room end; any other outcome cancels
 * the mission room. Action recording is prepared on entry and cleared on exit.
 */
using System;
using System.Collections.Generic;
using Utage;
using Entity;
using JsonFx.Json;

/// <summary>
/// Bossバトルシーン
/// </summary>
public class BossBattleScene : BattleScene
{
	/// <summary>
	/// Holds -1 outside a battle; it is set in HandleMoveToBossBattleScene and reset to -1 on exit.
	/// </summary>
	public int _missionId { get; private set; }

	private InGameScene _inGameScene;
	
	//=========================================================================
	// メソッド
	//=========================================================================

	/// <summary>
	/// コンストラクタ
	/// </summary>
	public BossBattleScene( ClientLogic clientLogic, InGameScene inGameScene ) : base( clientLogic, SceneId.BossBattleScene )
	{
		// The in-game scene receives the mission id and level here, and exit later reads them back
		// to find the area and stage.
		_inGameScene = inGameScene;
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

		ClCvEventMgr.HandleReqEnterBossBattleEvent = HandleReqEnterBossBattleEvent;
		ClCvEventMgr.HandleReqExitBossBattleEvent = HandleReqExitBossBattleEvent;
		ClCvEventMgr.HandleReqRetreatBossBattleEvent = HandleReqRetreatBossBattleEvent;
	}


	protected override int GetRandomSlotPatternId()
	{
		// Uses the same auto-mode switch as the normal battle when choosing a slot pattern.
		bool isActiveAutoMode = (_inGameScene._slotMachControlType == SlotMachControlType.Auto);
		return TacticsMachSlotPatternDbMgr.Instance.GetRandomSlotPatternId( _slotPatternProbId, isActiveAutoMode );
	}

	/// <summary>
	/// BossBattleシーンへ入る
	/// </summary>
	void HandleReqEnterBossBattleEvent( EventArgs eventArgs )
	{
		UtageToolKit.Assert( eventArgs != null, "ClCvEventMgr.ReqEnterBossBattleEventArgsを指定してください" );

		ClCvEventMgr.ReqEnterBossBattleEventArgs args = eventArgs as ClCvEventMgr.ReqEnterBossBattleEventArgs;

		// A fresh boss entry must open the mission room on the server before the battle. A
		// continue skips that request and moves to the battle directly.
		if( !args._isContinue )
		{
			// ミッション開始
			CreateMissionParam param = new CreateMissionParam();
			param.txNo = _clientLogic._txNo;
			param.missionId = args._missionId;
			// Always level 0 for this request.
			param.lv = 0; // ハードモードからコンティニューはない
			ClientResource.Post( ClientResource.GetUri( "/players/{0}/missionRoom/begin", _clientLogic._accountClData._playerId ), param,
			                     (res) => {
				BeginMissionResult beginMissionResult = JsonReader.Deserialize<BeginMissionResult>( res.recvString );
				_clientLogic.UpdateUnifiedChanged( beginMissionResult.uc );

				// バトルへ
				HandleMoveToBossBattleScene( args._missionId );
			}
			);
		}
		else
		{
			// バトルへ
			HandleMoveToBossBattleScene( args._missionId );
		}

		// ボス以外からコンティニューはなく 一発で入るので、記録を開始してよい
		ClientActionRecorder.PrepareRecord();
	}

	/// <summary>
	/// バトルへ移行
	/// </summary>
	public void HandleMoveToBossBattleScene( int missionId )
	{
		// Public so it can also be called without the enter request. It writes the mission id into
		// the in-game scene, which exit later relies on.
		_missionId = missionId;

		// とりあえずボス用はここで登録
		_inGameScene._missionDataCl._id = missionId;

		// The level manager is reset and then advanced one mode, so the level is set by the
		// manager rather than fixed here.
		_inGameScene._missionLvMgr.Reset();
		_inGameScene._missionLvMgr.ProgressNextMode(); // ボスだからといって NORMAL 決め打ちはできないので、進める

		// ---------------------------------------------------------------

		List<BattleKaizinCardData> userKaizinCardList = new List<BattleKaizinCardData>();

		List<KaizinCardData> kaizinCardList = new List<KaizinCardData>();
		_clientLogic._kaizinCardMgr.GetEquipKaizinCardList( kaizinCardList );
		foreach( KaizinCardData kaizinCardData in kaizinCardList )
		{
			userKaizinCardList.Add( new BattleKaizinCardData( kaizinCardData, 1 ) );
		}

		// バトルオペレーターに渡す予定のデータだから、今パラメータとか入れちゃう
		List<BattleKaizinCardData> opponentKaizinCardList = new List<BattleKaizinCardData>();
		// The opponent list holds exactly one card: the hero enemy for this mission with a fresh
		// unique enemy number and every other parameter zero, null or none.
		int enemyId = ClientCommonFunc.GetHeroEnemyDbId( missionId );
		long enemyNo = ClientCommonFunc.GetUniqueEnemyNo();
		opponentKaizinCardList.Add( new BattleKaizinCardData( ActorType.Opponent, OpponentType.Enemy, enemyNo, enemyId, 0, 0, 1f, null, 0, 0, SupporterType.None, 0f, 1 ) );

		_battleData = new BattleData( BattleType.BossBattle, userKaizinCardList, OpponentType.Enemy, opponentKaizinCardList );

		// BattlerKaizinCardDeck の初期化 -------------------------------------
		List<ActionCvData> buffActionCvDataList = new List<ActionCvData>();

		// Both decks start from base values; no battle save is read for a boss battle.
		_userKaizinCardDeck = new BattlerKaizinCardDeck( this );
		_userKaizinCardDeck.Init( userKaizinCardList, ref buffActionCvDataList ); // 指定しなければ基準値になる，StartActionがあるので引き継ぎ処理は例外的
		BattleKaizinCardDeckData userDeckData = _userKaizinCardDeck.GetBattleKaizinCardDeckData();

		_opponentKaizinCardDeck = new BossKaizinCardDeck( this );
		_opponentKaizinCardDeck.Init( opponentKaizinCardList, ref buffActionCvDataList ); // 指定しなければ基準値になる，StartActionがあるので引き継ぎ処理は例外的
		BattleKaizinCardDeckData opponentDeckData = _opponentKaizinCardDeck.GetBattleKaizinCardDeckData();
		// ----------------------------------------------------------------

		// 戦闘の開始
		BeginMiscBattleParam param = new BeginMiscBattleParam();
		param.helperCnt = 2;
		ClientResource.Post( ClientResource.GetUri( "/players/{0}/miscBattle/begin", _clientLogic._accountClData._playerId ), param,
		                     (res) => {
			BeginMiscBattleResult beginMiscBattleResult = JsonReader.Deserialize<BeginMiscBattleResult>( res.recvString );

			_clientLogic.UpdateUnifiedChanged( beginMiscBattleResult.uc );

			// ヘルパー情報を入れてからでないと、UIデータがクライアント内に入らない
			HandleEnterBattle( beginMiscBattleResult.helpers, () => {
				BossBattleUiData uiData = new BossBattleUiData( userDeckData, opponentDeckData, buffActionCvDataList, _missionId, _allOutAttackValue );
				ClCvEventMgr.SendResEnterBossBattleEvent( new ClCvEventMgr.ResEnterBossBattleEventArgs( uiData ) );
			}
			);
		}
		);
	}

	/// <summary>
	/// 通常シーンに移行
	/// </summary>
	void HandleReqExitBossBattleEvent( EventArgs eventArgs )
	{
		UtageToolKit.Assert( eventArgs != null, "ClCvEventMgr.ReqExitBossBattleEventArgsを指定してください" );

		ClCvEventMgr.ReqExitBossBattleEventArgs args = eventArgs as ClCvEventMgr.ReqExitBossBattleEventArgs;

		_missionId = -1;

		// ここからのステージの進行状況
		int missionLv = _inGameScene._missionLvMgr.GetMissionLv();
		int missionId = _inGameScene._missionDataCl._id;

		// ミッションに対応したヒーローステージ進行情報を保存
		int areaDbId = MissionDbMgr.GetAreaDbId( missionId );
		AreaData areaData = _clientLogic._worldData.GetAreaData( areaDbId );
		// A local copy of the area's hero states, cast to HeroClearState, which is edited and sent
		// to the server in place of the stored list.
		HeroClearState[] heroes = new HeroClearState[ areaData._svData.heroes.Count ];
		for( int i = 0; i < areaData._svData.heroes.Count; ++i )
		{
			heroes[ i ] = (HeroClearState)areaData._svData.heroes[ i ];
		}

		int stageDbId = MissionDbMgr.GetStageDbId( missionId );
		StageDbData stageDbData = StageDbMgr.Instance.GetStageDbData( stageDbId );
		// The stage number is 1-based, so stage 3 gives index 2. Stage 0 gives -1, and then no
		// hero entry is written.
		int stageIndex = stageDbData.stage - 1; // -1 済

		// 現在状態は非表示
		HeroClearState heroClearState = HeroClearState.Hidden;

		if( args._battleResultType == BattleResultType.Win )
		{
			MissionDbData missionDbData = MissionDbMgr.Instance.GetMissionDbData( missionId );
			if( missionDbData.missionType == MissionType.Boss )
			{
				heroClearState = HeroClearState.Cleared;
			}

			if( stageIndex >= 0 )
			{
				heroes[ stageIndex ] = heroClearState;
			}

			// 行動記録
			string json = ClientActionRecorder.GetClientActionData();
			ClientActionRecorder.Clear();

			// ミッション終了
			MissionCompleteSvData param = new MissionCompleteSvData( _clientLogic._txNo, new MissionAcquiredItemCvData( 0, 0, 0, new List<CardDataCv>(), new List<SecureTypeForUnity.SecureInt>(), new Dictionary<int, int>(), 0, null ), missionLv, Array.ConvertAll( heroes, hero => (int)hero ), false, json );
			string uri = "/players/{0}/missionRoom/end";
			
			// Dev mode posts to a separate end endpoint.
			if(RbDebug._setting._IsDevMode) {
				uri = "/players/{0}/missionRoom/endDev";
			}
			ClientResource.Post( ClientResource.GetUri( uri, _clientLogic._accountClData._playerId ), param._entity,
			                     (res) => {
				Entity.UnifiedChanged unifiedChanged = JsonReader.Deserialize<Entity.UnifiedChanged>( res.recvString );

				// 最大値になる可能性がある値のため、話数が進んでから更新
				_clientLogic.UpdateUnifiedChanged( unifiedChanged );

				// データ側の都合でマイナスの時は更新しない
				if( stageIndex >= 0 )
				{
					// The stored area data is changed only after the server accepts completion;
					// until then only the local copy holds the new state.
					areaData._svData.heroes[ stageIndex ] = (int)heroClearState;
				}

				ClCvEventMgr.SendResExitBossBattleEvent( new ClCvEventMgr.ResExitBossBattleEventArgs( args._battleType, args._battleResultType ) );
			}
			);
		}
		else
		{
			// リプレイ中断
			ClientActionRecorder.Clear();
			
			// ミッション終了
			ClientResource.Post( ClientResource.GetUri( "/players/{0}/missionRoom/cancel", _clientLogic._accountClData._playerId ), null,
			                     (res) => {
				ClCvEventMgr.SendResExitBossBattleEvent( new ClCvEventMgr.ResExitBossBattleEventArgs( args._battleType, args._battleResultType ) );
			}
			);
		}
	}

	/// <summary>
	/// ミッション敵に対する敗北時撤退BossBattleシーンに移行
	/// </summary>
	void HandleReqRetreatBossBattleEvent( EventArgs eventArgs )
	{
		// ここでは特別やることがないので、真に結果だけ送る
		ClCvEventMgr.SendResRetreatBossBattleEvent( null );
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
		// As in the normal battle, an undecided result is answered at once with null result data.
		if( _battleResult != BattleResultType.InvalidResultType )
		{
			// 戦闘終了
			EndMiscBattleParam param = new EndMiscBattleParam();
			ClientResource.Post( ClientResource.GetUri( "/players/{0}/miscBattle/end", _clientLogic._accountClData._playerId ), param,
			                     (res) => {
				EndMiscBattleResult endMiscBattleResult = JsonReader.Deserialize<EndMiscBattleResult>( res.recvString );
				
				if( endMiscBattleResult.uc != null )
				{
					_clientLogic.UpdateUnifiedChanged( endMiscBattleResult.uc );
				}

				// A new empty reward object is created for every result. On a win it is broadcast
				// before any collection points are set, and it then goes into the returned result
				// data.
				BattleRewardData battleRewardData = new BattleRewardData();
				if( _battleResult == BattleResultType.Win )
				{
					ClEventMgr.SendApplyBattleRewardDataEvent( new ClEventMgr.ApplyBattleRewardDataEventArgs( battleRewardData ) );
				}

				// 収集イベント開催中ならポイントを反映する
				if( ClCvCommonInterface.Instance._clCtrl.IsExistEvent( (int)EventType.ExplorerCollection )
				&&  endMiscBattleResult.uc != null
				&&  endMiscBattleResult.uc.itemCollectionPnt != null )
				{
					// Collection points are recorded on the reward only while the collection event
					// runs and the server sent a point delta.
					battleRewardData.SetCollectionEventPoint( endMiscBattleResult.uc.itemCollectionPnt.delta );
				}

				battleResultData = new BattleResultData( _battleData._battleType, _battleResult, _maxDamage, battleRewardData );

				args._handleResBattleResultEvent( new ClCvEventMgr.ResBattleResultEventArgs( _battleResult, battleResultData ) );
			}
			);
		} else {
			args._handleResBattleResultEvent( new ClCvEventMgr.ResBattleResultEventArgs( _battleResult, battleResultData ) );
		}
	}
}
