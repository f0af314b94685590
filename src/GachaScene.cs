/*
 * Answers the gacha screens' requests, which InitHandler hooks to ClCvEventMgr. The info request
 * fetches the gacha home info and stores it on the player before the screen is told. Every draw
 * goes through PostPlayGacha. It posts the draw, then copies the points, card count and ticket
 * count from the reply into the cached home info. A refusal shows an error popup and stops there.
 * Otherwise the kaizin card list is reloaded, and only then is the screen answered, so the drawn
 * cards can be found in the refreshed list.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// The gacha's client logic: the gacha info (points, tickets, open tabs), the conspiracy draws
/// (single and serial), the box gacha, and the leader data that the gacha screens ask for. It is
/// part of the logged-in game (InGameScene).
/// </summary>
public class GachaScene : Scene
{
    // The conspiracy gacha's id on the server; a draw costs 100 points a card, 10 cards at most
    public const int CONSPIRACY_GACHA_ID = 0;
    public const int CONSPIRACY_POINT_PER_CARD = 100;
    public const int MAX_SERIAL_CONSPIRACY_COUNT = 10;

    /// <summary>
    /// Registered under the InGameScene id, sharing the client logic whose player, account data and
    /// card manager the handlers read and write.
    /// </summary>
    public GachaScene(ClientLogic clientLogic) : base(clientLogic, SceneId.InGameScene) { }

    public override void Init()
    {
        base.Init();
    }

    public override void InitHandler()
    {
        // The base runs first. Each assignment below replaces the handler the event had before; it
        // does not add another.
        base.InitHandler();
        ClCvEventMgr.HandleReqGetInfoEvent_ShopGachaUi = HandleReqGetInfoEvent_ShopGachaUi;
        ClCvEventMgr.HandleReqConspiracyGachaEvent = HandleReqConspiracyGachaEvent;
        ClCvEventMgr.HandleReqSerialConspiracyGachaEvent = HandleReqSerialConspiracyGachaEvent;
        ClCvEventMgr.HandleReqPlayGachaEvent = HandleReqPlayGachaEvent;
        ClCvEventMgr.HandleReqLeaderDataCvEvent = HandleReqLeaderDataCvEvent;
    }

    /// <summary>
    /// The serial draw's count from the points: one card a 100 points, at most 10.
    /// </summary>
    public static int GetSerialConspiracyCount(int conspiracyPoint)
    {
        // Integer division then cap: 250 points give 2 cards, 1500 give min(15, 10) = 10, and 99
        // give 0.
        return Math.Min(conspiracyPoint / CONSPIRACY_POINT_PER_CARD, MAX_SERIAL_CONSPIRACY_COUNT);
    }

    private void HandleReqGetInfoEvent_ShopGachaUi(EventArgs eventArgs)
    {
        ClSvEventMgr.Instance.SendGetGachaHomeInfo((res) =>
        {
            var result = JsonFx.Json.JsonReader.Deserialize<Entity.GachaHomeInfo>(res.recvString);
            // Stored before the screen is answered, so the screen reads the new values.
            _clientLogic._player.UpdateGachaHomeInfo(result);
            ClCvEventMgr.SendResGetInfoEvent_ShopGachaUi(eventArgs);
        });
    }

    private void HandleReqConspiracyGachaEvent(EventArgs eventArgs)
    {
        // A single conspiracy draw is one card, paid with points.
        PlayConspiracyGacha(1);
    }

    private void HandleReqSerialConspiracyGachaEvent(EventArgs eventArgs)
    {
        // The count comes from the points the client holds, as the last home info or draw left
        // them.
        PlayConspiracyGacha(GetSerialConspiracyCount(ClCvCommonInterface.Instance._clCtrl.GetConspiracyPoint()));
    }

    /// <summary>
    /// A refused draw answers the screen nothing (its reply has no error): the refusal is shown
    /// here instead.
    /// </summary>
    private void PlayConspiracyGacha(int count)
    {
        var param = new Entity.PlayGachaParam();
        param.gachaId = CONSPIRACY_GACHA_ID;
        // byTicket keeps its default false, so points pay for the draw.
        param.count = count;

        PostPlayGacha(param, (result) =>
        {
            ClCvEventMgr.SendResConspiracyGachaEvent(new ClCvEventMgr.ResConspiracyGachaEventArgs(GetKaizinCardDataCvList(result), result.conspiracyPoint));
        });
    }

    private void HandleReqPlayGachaEvent(EventArgs eventArgs)
    {
        var reqEventArgs = eventArgs as ClCvEventMgr.ReqPlayGachaEventArgs;
        var param = new Entity.PlayGachaParam();
        param.gachaId = reqEventArgs._gachaId;
        // Each request draws one card; the screen chooses whether a ticket pays.
        param.count = 1;
        param.byTicket = reqEventArgs._gachaByTicket;

        PostPlayGacha(param, (result) =>
        {
            ClCvEventMgr.SendResPlayGachaEvent(new ClCvEventMgr.ResPlayGachaEventArgs(GetKaizinCardDataCvList(result), result.gachaTicket));
        });
    }

    private void PostPlayGacha(Entity.PlayGachaParam param, Action<Entity.PlayGachaResult> resCb)
    {
        ClientResource.Post(ClientResource.GetUri("/players/{0}/gacha/playGacha", _clientLogic._accountClData._playerId), param, (res) =>
        {
            var result = JsonFx.Json.JsonReader.Deserialize<Entity.PlayGachaResult>(res.recvString);
            // This runs before the error check, so a refused draw still refreshes the points, card
            // count and ticket from the reply.
            UpdateGachaHomeInfo(param.gachaId, result);
            if (result.error != (int)Entity.GachaErrorType.NONE)
            {
                ActivateGachaErrorPopUpUi((Entity.GachaErrorType)result.error);
                // resCb never runs here, so no response event reaches the screen.
                return;
            }
            // The drawn cards as the card list gives them (cost, parts), which the client logic keeps from now on
            ClientResource.Post(ClientResource.GetUri("/players/{0}/kaizinCards/list", _clientLogic._accountClData._playerId), null, (listRes) =>
            {
                _clientLogic._kaizinCardMgr.UpdateKaizinCardList(JsonFx.Json.JsonReader.Deserialize<Entity.KaizinCardListResult>(listRes.recvString));
                // The list is stored before resCb, so GetKaizinCardDataCvList finds the drawn
                // cards in it.
                resCb(result);
            });
        });
    }

    // The points, tickets and card count that the draw left
    private void UpdateGachaHomeInfo(int gachaId, Entity.PlayGachaResult result)
    {
        Entity.GachaHomeInfo info = _clientLogic._player._gachaHomeInfo;
        if (info == null)
        {
            // With no home info fetched yet, the draw's values are dropped; no info is created.
            return;
        }
        info.conspiracyPoint = result.conspiracyPoint;
        info.kaizinCardCount = result.kaizinCardCount;
        if (gachaId == CONSPIRACY_GACHA_ID)
        {
            // The conspiracy gacha has no tickets, so only the points and card count change.
            return;
        }
        if (info.gachaTickets == null)
        {
            info.gachaTickets = new List<Entity.GachaTicket>();
        }
        // The first entry for this gacha gets the new count. If there is none, one is added:
        // gachaId 3 with no entry gets a new ticket with the reply's count.
        foreach (Entity.GachaTicket ticket in info.gachaTickets)
        {
            if (ticket.gachaId == gachaId)
            {
                ticket.count = result.gachaTicket;
                return;
            }
        }
        var newTicket = new Entity.GachaTicket();
        newTicket.gachaId = gachaId;
        newTicket.count = result.gachaTicket;
        info.gachaTickets.Add(newTicket);
    }

    private List<KaizinCardDataCv> GetKaizinCardDataCvList(Entity.PlayGachaResult result)
    {
        var kaizinCardDataCvList = new List<KaizinCardDataCv>();
        List<KaizinCardDataCv> ownedList = _clientLogic._kaizinCardMgr.GetKaizinCardDataCvList();
        // Index i pairs cardIds[i] with cardNos[i], so cardNos must be at least as long as
        // cardIds.
        for (int i = 0; i < result.cardIds.Count; i++)
        {
            long cardNo = result.cardNos[i];
            // The reloaded list's card, with its cost and parts, is used when its number is there.
            // Otherwise a bare card is built from the number and id.
            var kaizinCardDataCv = ownedList.Find(card => card._no == cardNo) ?? new KaizinCardDataCv(cardNo, result.cardIds[i]);
            // Every drawn card is flagged new.
            kaizinCardDataCv._isNewCard = true;
            kaizinCardDataCvList.Add(kaizinCardDataCv);
        }
        return kaizinCardDataCvList;
    }

    private static void ActivateGachaErrorPopUpUi(Entity.GachaErrorType error)
    {
        switch (error)
        {
            case Entity.GachaErrorType.NOT_ENOUGH_GACHA_TICKET:
                ClientViewFunc.ActivateErrorPopUpUi(ClientErrorCode.NotEnoughGachaTicket);
                break;
            case Entity.GachaErrorType.OVER_MAX_KAIZIN_CARD:
                ClientViewFunc.ActivateErrorPopUpUi(ClientErrorCode.OverMaxKaizinCard);
                break;
            case Entity.GachaErrorType.NOT_ENOUGH_CONSPIRACYPOINT:
                ClientViewFunc.ActivateErrorPopUpUi(ClientErrorCode.NotEnoughConspiracyPoint);
                break;
            // NO_SUCH_GACHA and any other code show NotFoundTarget.
            default:
                ClientViewFunc.ActivateErrorPopUpUi(ClientErrorCode.NotFoundTarget);
                break;
        }
    }

    private void HandleReqLeaderDataCvEvent(EventArgs eventArgs)
    {
        // This answers at once from the client's own data, without a server call.
        ClCvEventMgr.SendResLeaderDataCvEvent(new ClCvEventMgr.ResLeaderDataCvEventArgs(ClCvCommonInterface.Instance._clCtrl.GetLeaderDataCv()));
    }
}
