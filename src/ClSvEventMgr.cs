/*
 * Wraps the game server requests the client makes. Each Send method builds a URI, most of them
 * under the current player's id read from the ClientLogic given to Init, and posts it through
 * ClientResource with a completion callback. Init must run before any player-scoped send, because
 * those read _clientLogic._accountClData. Most methods pass the raw response straight to the
 * caller. The version check and collection reward handlers deserialize the JSON reply themselves
 * and act on it.
 */
using JsonFx.Json;

public class ClSvEventMgr
{
    /// <summary>
    /// Created on the first read of Instance and then reused by every later call.
    /// </summary>
    private static ClSvEventMgr _instance;

    public ClientLogic _clientLogic;

    /// <summary>
    /// Private, so Instance is the only way to get an object of this class.
    /// </summary>
    private ClSvEventMgr()
    {
    }

    public static ClSvEventMgr Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ClSvEventMgr();
            }
            return _instance;
        }
    }

    public void Init(ClientLogic clientLogic)
    {
        _clientLogic = clientLogic;
    }

    /// <summary>
    /// Posts the client's version parameters and decides whether the caller hears back. When the
    /// server reports downtime and devGroup is 0, only the maintenance popup is shown and
    /// checkVersionCb is not invoked. Any non-zero devGroup lets the result through even during
    /// downtime.
    /// </summary>
    public void SendCheckVersion(CheckVersionCb checkVersionCb)
    {
        Entity.CheckVersionParam param = ClientCommonFunc.GetCheckVersionParam();

        ClientResource.Post(ClientResource.GetUri("/version/check2"), param, delegate(Response res)
        {

            Entity.CheckVersionResult checkVersionResult = JsonReader.Deserialize<Entity.CheckVersionResult>(res.recvString);

            if (checkVersionResult.isServerDown && checkVersionResult.devGroup == 0 )
            {
                // 서버 다운 이면서, 개발자도 아닌 경우
                ClientViewFunc.ActivateServerDownErrorPopUpUi( checkVersionResult.serverDownBeginTime, checkVersionResult.serverDownEndTime, true, "server_is_under_maintenance_time",  checkVersionResult.serverDownUrl);
            }
            else
            {
                // 서버 다운 이 아닌 경우
                checkVersionCb(checkVersionResult);
            }

        });
    }

	public void SendUseNormalItemEvent(long normalItemUniqueId, Entity.ContentType entityContentType,
		OnRecvCallback recvCb)
	{
		// The unique id is cast to int, so only ids within the int range reach the server
		// unchanged. cnt is fixed at 1, so each call uses exactly one item.
		var param = new Entity.UseItemParam()
        {
			itemId = (int)normalItemUniqueId,
			contentType = (int)entityContentType,
			cnt = 1,
        };
        
        ClientResource.Post(ClientResource.GetUri("/players/{0}/items/useItem", _clientLogic._accountClData._playerId), param, recvCb);
    }



    public void SendEndDnaPvpBattle(Entity.EndStrikeBattleParam strikeBattleEndParam, OnRecvCallback recvCb)
    {
        ClientResource.Post(ClientResource.GetUri("/players/{0}/strikeBattle/end2", _clientLogic._accountClData._playerId), strikeBattleEndParam, recvCb);
    }

    public void SendEndRankingPvpBattle(Entity.EndRankingBattleParam rankingBattleEndParam, OnRecvCallback recvCb)
    {
        ClientResource.Post(ClientResource.GetUri("/players/{0}/rankingBattle/end",
            _clientLogic._accountClData._playerId), rankingBattleEndParam, recvCb);
    }

    public void SendTutorialRewardEvent(int rewardId, CallbackType cb = null)
    {
            
        // 튜토리얼 보상 요청 이벤트
        ClientResource.Post(ClientResource.GetUri("/players/{0}/checkoutTutorial/{1}", _clientLogic._accountClData._playerId, rewardId), null
                , res =>
                {
                }
            );
    }

    public void SendGetCollectionRewardEvent(int collectionId, CallbackType cb = null)
    {
        ClientResource.Post(ClientResource.GetUri("/players/{0}/cardAlbum/collections/{1}/getRewards", _clientLogic._accountClData._playerId, collectionId), null
                , res =>
                {
                    // Applies the changed player data from the reply before refreshing the top
                    // menu, so the menu shows the updated values. The optional cb runs last.
                    Entity.UnifiedChanged result = JsonReader.Deserialize<Entity.UnifiedChanged>(res.recvString);
                    
                    _clientLogic.UpdateUnifiedChanged( result );
                            
                    _clientLogic.SendUpdateTopMenuDataCvEvent();

                    if (cb != null)
                        cb();
                }
        );
    }



    //! 단계별 사전등록 코드 체크 이벤트
    public void SendReqCheckPreRegisterCodeEvent(long code, CheckPreRegisterCodeCallbackType cb)
    {
        cb.Invoke(true);
    }

    public void SendGetGachaHomeInfo(OnRecvCallback recvCb)
    {
        // Called without a request body argument, unlike the other posts in this class.
        ClientResource.Post(ClientResource.GetUri("/players/{0}/gacha/getGachaHomeInfo", _clientLogic._accountClData._playerId), recvCb);
    }
    
}
