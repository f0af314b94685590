/*
 * Answers the client's PvP requests: the player's recent DNA sets, the players to strike for a DNA
 * piece, one target's detail, and the ranking battle's event status and board. InitHandler puts
 * each handler in its ClCvEventMgr slot. Each handler posts to a server URI built from a player
 * id, reads the JSON reply and sends the matching response event from inside the reply callback,
 * so the answer always comes after the reply. Player id 1 takes its name from the acrath_name
 * caption. In the tutorial case, only that player is listed, and its detail is fetched whatever
 * player was asked for.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

//------------------------------------------------------------------------------
/// <summary>
/// 挑戦の果たし状ファイルシーンクラス 
/// </summary>
//------------------------------------------------------------------------------
public class PvpScene : Scene 
{
	///--------------------------------------------------
	/// <summary>
	/// 初期化処理
	/// </summary>
	public PvpScene(ClientLogic clientLogic) : base(clientLogic, SceneId.PvpScene) {}
	
    /// ----------------------------------------------------------------
    /// <summary>
    /// 初期化処理
    /// </summary>
    public override void Init() { base.Init(); }

    /// ----------------------------------------------------------------
    /// <summary>
    /// 初期化ハンドラ
    /// </summary>
    public override void InitHandler() 
    {
        // Each assignment sets the ClCvEventMgr slot for that request, so the request events reach
        // this scene only once InitHandler has run.
        base.InitHandler();
        ClCvEventMgr.HandleReqRecentDnaSetEvent = HandleReqRecentDnaSetEvent;
        // PvpBattleUiCtrl sends this request when a DNA strike ends, with the piece's set and code
        // ids, and builds the strike page from the response.
        ClCvEventMgr.HandleReqStrikeTargetEvent = HandleReqStrikeTargetDataCvListEvent;
        ClCvEventMgr.HandleReqStrikeTargetDetailDataEvent = HandleReqStrikeTargetDetailDataEvent;
        ClCvEventMgr.HandleReqRankingBattleEventStatusEvent = HandleReqRankingBattleEventStatusEvent;
        ClCvEventMgr.HandleReqRankingBattleBoardEvent = HandleReqRankingBattleBoardEvent;
    }

    /// ----------------------------------------------------------------
    /// <summary>
    /// 直近のDNAセット要求処理
    /// </summary>
    private void HandleReqRecentDnaSetEvent(System.EventArgs eventArgs) 
    {
      // The post carries no parameter object, only the player id in the path.
      string uri = ClientResource.GetUri("/players/{0}/dnaSets/get",  _clientLogic._accountClData._playerId);
      ClientResource.Post(uri, 
      	new OnRecvCallback((Response res) => {

            //デシリアライズして、DNAセットリストを更新する
            Entity.DnaSet[] retDnaSet = JsonFx.Json.JsonReader.Deserialize<Entity.DnaSet[]>(res.recvString);
            // The reply is handed to the DNA code manager before the recent set is read back from
            // it, so GetRecentDnaSetCvData works on the list just received.
            List<Entity.DnaSet> recentDnaSetList = new List<Entity.DnaSet>(retDnaSet);
            _clientLogic._dnaCodeMgr.UpdateDnaSetList(recentDnaSetList);

            // 直近取得のDNAセットを取得
            DnaSetCvData recentDnaSetCvData = _clientLogic._dnaCodeMgr.GetRecentDnaSetCvData();

            ClCvEventMgr.ResRecentDnaSetEventArgs resEvent 
                = new ClCvEventMgr.ResRecentDnaSetEventArgs(recentDnaSetCvData);

            ClCvEventMgr.SendResRecentDnaSetEvent(this, resEvent);
      	} ) );
    }

    /// ----------------------------------------------------------------
    /// <summary>
    /// 相手検索要求イベントハンドラ
    /// </summary>
    private void HandleReqStrikeTargetDataCvListEvent(System.EventArgs eventArgs) 
    {
        ClCvEventMgr.ReqStrikeTargetEventArgs reqEvent
            = eventArgs as ClCvEventMgr.ReqStrikeTargetEventArgs;

        DnaSetDbData dnaSetDbData = DnaSetDbMgr.Instance.GetDnaSetDbData(reqEvent._dnaCodeCvData._dnaSetDbId);
        DnaCodeDbData dnaCodeDbData = DnaCodeDbMgr.Instance.GetDnaCodeDbData(reqEvent._dnaCodeCvData._dnaCodeDbId);
        // The tutorial flag is read once, before the post, and the callback uses this same value
        // to filter the reply.
        bool isAkuratsuTutorial = ClCvCommonInterface._sceneEvtUiCtrl.CanActivateAkuratsuTutorialInDnaPvpPageUi();

        Entity.FindDnaPlayersParam findDnaPlayerParam = new Entity.FindDnaPlayersParam();
        // The search names the set's item and the piece number from the two DB rows, and the
        // number of players to find comes from ClientLogicConst.
        findDnaPlayerParam.compItemId = dnaSetDbData.itemDbId;
        findDnaPlayerParam.pieceNo = dnaCodeDbData.pieceNo;
        findDnaPlayerParam.count = ClientLogicConst._data.DnaPlayerCountToFind;
        findDnaPlayerParam.tutorial = isAkuratsuTutorial;
        //request

        string uri = ClientResource.GetUri("/players/{0}/findDnaPlayers", _clientLogic._accountClData._playerId);
        ClientResource.Post(uri, findDnaPlayerParam,
            new OnRecvCallback((Response res) => {
                Entity.SimpleBattlePlayer[] retSimpleBattlePlayer 
                    = JsonFx.Json.JsonReader.Deserialize<Entity.SimpleBattlePlayer[]>(res.recvString);

                List<StrikeTargetDataCv> strikeTargetDataCvList = new List<StrikeTargetDataCv>();
                foreach (Entity.SimpleBattlePlayer battlePlayer in retSimpleBattlePlayer) {
                    //すまし状チュートリアル時はアクラツオの情報だけを出力する。
                    if (isAkuratsuTutorial && battlePlayer.playerId != 1L) {
                        // In the tutorial only player id 1 passes. For example, a reply with ids
                        // 7, 1 and 42 gives a one-item list. Outside the tutorial, every player in
                        // the reply is kept.
                        continue;
                    }

                    StrikeTargetDataCv strikeTargetDataCv = new StrikeTargetDataCv(battlePlayer);
                    // PLAYER_ID=1（アクラツオ） であれば、名前をcaps.dbのとこから呼ぶ
                    if (battlePlayer.playerId == 1L) {
                        // This happens for player id 1 whether or not the tutorial is on, and it
                        // overrides the name that StrikeTargetDataCv took from the reply.
                        strikeTargetDataCv._name = CapDbMgr.GetCap("acrath_name");
                    }
                    strikeTargetDataCvList.Add(strikeTargetDataCv);
                }

                // The set's data is read from the DNA code manager when the reply arrives, not
                // when the request was sent.
                DnaCvData dnaCvData = _clientLogic._dnaCodeMgr.GetDnaCvData();
                DnaSetCvData dnaSetCvData = dnaCvData.GetDnaSetCvData(reqEvent._dnaCodeCvData._dnaSetDbId);

                ClCvEventMgr.SendResStrikeTargetEvent(new ClCvEventMgr.ResStrikeTargetEventArgs(strikeTargetDataCvList, dnaSetCvData));
            } )
        );
    }

    /// ----------------------------------------------------------------
    /// <summary>
    /// 挑戦の果たし状詳細データ要求イベントハンドラ
    /// </summary>
    private void HandleReqStrikeTargetDetailDataEvent(System.EventArgs eventArgs)
    {
        ClCvEventMgr.ReqStrikeTargetDetailDataEventArgs reqEvent 
            = eventArgs as ClCvEventMgr.ReqStrikeTargetDetailDataEventArgs;
        // This handler reads the _isAkuratsuTutorial field, while the target list handler asks
        // CanActivateAkuratsuTutorialInDnaPvpPageUi.
        bool isAkuratsuTutorial = ClCvCommonInterface._sceneEvtUiCtrl._isAkuratsuTutorial;
        // In the tutorial case, the requested player id is ignored and player 1 is fetched.
        long playerId = isAkuratsuTutorial ? 1L : reqEvent._playerId;

        // The path carries the target's id, not the user's id, and the post has no body.
        ClientResource.Post(ClientResource.GetUri("/battlePlayers/{0}", playerId), 
                            new OnRecvCallback((Response res) => {
            Entity.BattlePlayer battlePlayerRes = JsonFx.Json.JsonReader.Deserialize<Entity.BattlePlayer>(res.recvString);

            PvpTargetDetailData pvpTargetDetailData = new PvpTargetDetailData(battlePlayerRes);

            // PLAYER_ID=1（アクラツオ） であれば、名前をcaps.dbのとこから呼ぶ
            if (battlePlayerRes.playerId == 1L) {
                pvpTargetDetailData._name = CapDbMgr.GetCap("acrath_name");
            }

            if (isAkuratsuTutorial) {
                // In the tutorial case, the target's kaizin type is cleared to None.
                pvpTargetDetailData._kaizinType = KaizinType.None;
            }

            // すまし状に表示しないように上書き
            int dnaSetDbId = isAkuratsuTutorial ? 1 : reqEvent._dnaSetDbId;
            int dnaCodeDbId = reqEvent._dnaCodeDbId;

            // In the tutorial case, the set id sent back is 1 whatever was asked. The code id
            // always passes through unchanged.
            ClCvEventMgr.SendResStrikeTargetDetailDataEvent(new ClCvEventMgr.ResStrikeTargetDetailDataEventArgs(dnaSetDbId, dnaCodeDbId, pvpTargetDetailData));
            } 
        ));
    }
	
    /// ----------------------------------------------------------------
    /// <summary>
    /// ランキングPVPイベント情報要求イベントハンドラ
    /// </summary>
    private void HandleReqRankingBattleEventStatusEvent(System.EventArgs eventArgs) 
    {
        ClientResource.Post(ClientResource.GetUri("/players/{0}/liveEvent/rankingBattle/getEventStatus", _clientLogic._accountClData._playerId), 
                            new OnRecvCallback((Response res) => {
             
            Entity.LiveEventStatus liveEventStatus 
                = JsonFx.Json.JsonReader.Deserialize<Entity.LiveEventStatus>(res.recvString);
            // The client's time sync values are updated before the status event goes out, so the
            // event's handlers run after the sync.
            _clientLogic.UpdateTimeSyncValues(liveEventStatus.timeSyncValues);
            ClCvEventMgr.SendResRankingBattleEventStatusEvent(
                    new ClCvEventMgr.ResRankingBattleEventStatusEventArgs(liveEventStatus));
        } ));

    }

    /// ----------------------------------------------------------------
    /// <summary>
    /// ランキングバトルのランキング情報要求イベントハンドラ
    /// </summary>
    private void HandleReqRankingBattleBoardEvent(System.EventArgs eventArgs) 
    {
        ClCvEventMgr.ReqRankingBattleBoardEventArgs reqEvent = eventArgs as ClCvEventMgr.ReqRankingBattleBoardEventArgs;

        Entity.GetRankingBoardParam getRankingBoardParam = new Entity.GetRankingBoardParam();
        // The query type is sent as its int. UpperRanking sends the user's player id as the
        // parameter. LowerList and UpperList send the requested 1-based rank minus one: rank 1
        // becomes 0, and rank 11 becomes 10. Any other type leaves the parameter at its default.
        getRankingBoardParam.queryType = (int)reqEvent._queryType;

        // UpperRanking
        if (reqEvent._queryType == Entity.RankingBoardQueryType.UpperRanking) {
            // 自分のランキングを取得する場合
            getRankingBoardParam.queryParam = ((int) _clientLogic._accountClData._playerId);
        }
        // LowerList or UpperList
        else if (reqEvent._queryType == Entity.RankingBoardQueryType.LowerList || reqEvent._queryType == Entity.RankingBoardQueryType.UpperList) {
            // 1から始まる順位から0から始まる順位に変更
            getRankingBoardParam.queryParam = reqEvent._queryParam - 1;
        }

        string url = string.Empty;
        // Only WorldRanking uses the world board. Every other ranking type uses the group board.
        if (reqEvent._rankingType == RankingType.WorldRanking) {
            url = "/players/{0}/liveEvent/rankingBattle/getWorldRankingBoard";
        } else {
            url = "/players/{0}/liveEvent/rankingBattle/getGroupRankingBoard";
        }

        ClientResource.Post(ClientResource.GetUri(url, _clientLogic._accountClData._playerId), getRankingBoardParam,
            new OnRecvCallback((Response res) => {
                Entity.RankingBoardItem[] rankingBoardItems = JsonFx.Json.JsonReader.Deserialize<Entity.RankingBoardItem[]>(res.recvString);

                // The array is copied into a list, so the group board can be sorted in place and
                // sent as a list.
                List<Entity.RankingBoardItem> rankingBoardItemList = new List<Entity.RankingBoardItem>();
                rankingBoardItemList.AddRange(rankingBoardItems);

                // グループランキングの場合は表示順およびランキング順位を並び替え
                if (reqEvent._rankingType == RankingType.GroupRanking) {
                    // Only the group board is reordered, by
                    // ClientViewFunc.CompareRankingByRankingBoardItem. The world board keeps the
                    // order of the reply.
                    rankingBoardItemList.Sort(ClientViewFunc.CompareRankingByRankingBoardItem);
                }

                ClCvEventMgr.SendResRankingBattleBoardEvent(
                        new ClCvEventMgr.ResRankingBattleBoardEventArgs(rankingBoardItemList));
            } ));
    }
}
