/*
 * Runs the world server transfer screen: it shows which server comes next, and OK sends a
 * migration request whose response goes through StartWorldServerMigrationEventCb. A success clears
 * the saved account and ends at the title screen. The response's error code otherwise selects a
 * link-account notice, an already-linked info popup, a name overlap popup or a plain error
 * message. _startWorldServerMigrationEventArgs is the state these paths share. Init fills it from
 * the saved account and leader name, the overlap-name event and the error 6 branch replace it,
 * cancel clears it, and the overlap popup receives it together with a callback that restores the
 * defaults.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class WorldServerTransferUiCtrl : UiCtrl
{
    #region ITEM

    public UILabel _TitleLb;

    public UILabel _MsgLb;

    /// <summary>
    /// Request args handed to the overlap-name popup. Several paths replace them, so the field
    /// holds whatever was set last.
    /// </summary>
    ClCvEventMgr.ReqStartWorldServerMigrationEventArgs _startWorldServerMigrationEventArgs;
    private WorldServerTransferUiData _uiData;

    #endregion ITEM

    #region ACTIVATE

    private void Awake()
    {
        AwakeUi(UiId.WorldServer_TransferUi);
    }

    public override void Init(IUiInitData initData = null)
    {
        base.Init(initData);
        // Defaults are taken on each Init from the saved account id and the player's leader name,
        // with an empty password and forced false.
        SetDefaultUserData();
    }

    protected override void InitEventHandler()
    {
        base.InitEventHandler();

        // Assignment replaces any earlier handler for this event on CvEventMgr.
        CvEventMgr.HandleWorldServerOverlapNameEvent = HandleWorldServerOverlapNameEvent;
    }

    public override void ActivateAndUpdateAfterMove(IUiData uiData)
    {
        base.ActivateAndUpdateAfterMove(uiData);

        // UpdateUi reads _currentServer from this object, so the UI data must be a
        // WorldServerTransferUiData.
        _uiData = uiData as WorldServerTransferUiData;

        UpdateUi();

    }

    private void SetDefaultUserData()
    {
        var clientLogicCtrl = ClCvCommonInterface.Instance._clCtrl;
        LeaderInfoCvData leaderInfoCvData = clientLogicCtrl._clientLogic._player.GetLeaderInfoCvData();
        string accountId = SaveMgr.LoadAccountId();

        _startWorldServerMigrationEventArgs = new ClCvEventMgr.ReqStartWorldServerMigrationEventArgs(accountId,
                                                                                                         leaderInfoCvData._name,
                                                                                                         string.Empty,
                                                                                                         false);
    }

    #endregion ACTIVATE

    #region UPDATE

    public void UpdateUi()
    {
        var titleCap = CapDbMgr.GetCap("transfer_server");
        _TitleLb.text = titleCap;

        //------------------------------------------次は[XX]鯖のメッセージ-------------------------------
        var Msg = CapDbMgr.GetCap("transfer_server_comment", _uiData._currentServer);
        // In the live-account login flow, _currentServer is the string that
        // ClientViewFunc.GetGameServerStr returns for the current nation type.
        _MsgLb.text = Msg;
    }
    #endregion UPDATE

    #region ACTION
    public void HandleClickOKBt()
    {
        HandleClickStartWorldServerMigrationBt();
    }

    public void HandleClickCancelBt()
    {
        // The stored args are cleared before the cancel callback runs. _cancelCb is null unless
        // the UI data supplied one; the live-account login supplies one that returns to the login
        // scene.
        _startWorldServerMigrationEventArgs = null;
        _uiData._cancelCb();
    }


    public override void Deactivate()
    {
        base.Deactivate();
    }

    public void HandleClickStartWorldServerMigrationBt()
    {
        // The response to this request is handled by StartWorldServerMigrationEventCb, the same
        // method that handles the popups' resent requests.
        ClCvEventMgr.SendReqStartWorldServerMigrationEvent(new ClCvEventMgr.ReqStartWorldServerMigrationEventArgs(string.Empty, string.Empty,
                                                                                                                       string.Empty, false), StartWorldServerMigrationEventCb);
    }

    private void StartWorldServerMigrationEventCb(EventArgs eventArgs)
    {
        // The saved account type is read before the response is inspected, but only the error 5
        // branch uses it.
        int accountType = SaveMgr.LoadAccountType();
        var eventArgsData = eventArgs as ClCvEventMgr.ResStartWorldServerMigrationEventArgs;
        if (eventArgsData._error == 0)
        {
            MoveTitleSceneUiEvent();
        }
        else if (eventArgsData._error == 5)
        {
            // A saved account type of 0 gets a notice whose confirm button returns to the login
            // scene, and the method returns before the leader-name check.
            if (accountType == 0)
            {
                var strAlright = string.Empty;
                strAlright = CapDbMgr.GetCap("link_account_not");

                var btDataList = new List<BtData>();
                btDataList.Add(new BtData("confirm",
                    () =>
                    {
                        CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.LogInSceneUi, null, null));
                    }));

                var msgPopUpUiData = new MsgPopUpUiData(UiId.PopUpUi_Msg, strAlright, btDataList);
                CvEventMgr.SendActivatePopUpEvent(new CvEventMgr.ActivatePopUpEventArgs(msgPopUpUiData));
                return;
            }

            // If the response has a leader name, the already-linked popup shows that name and
            // level. Without one, the overlap-name popup opens with error 5.
            if (!string.IsNullOrEmpty(eventArgsData._leaderName))
            {
                ActivateLinkAccountAlreadyInfoPopUpUi(eventArgsData._leaderName, eventArgsData._lv.ToString());
            }
            else
            {
                ActivateWorldServerOverlapNamePopUpUi(eventArgsData._error);
            }
        }
        else if (eventArgsData._error == 6) //LeaderName Using
        {
            if (string.IsNullOrEmpty(eventArgsData._leaderName) == false)
            {
                // A response with a leader name rebuilds the stored args with forced true while
                // keeping the account, name and password. The overlap popup then receives the
                // forced args.
                _startWorldServerMigrationEventArgs = new ClCvEventMgr.ReqStartWorldServerMigrationEventArgs(_startWorldServerMigrationEventArgs._accountName, _startWorldServerMigrationEventArgs._leaderName, _startWorldServerMigrationEventArgs._password, true);
            }
            ActivateWorldServerOverlapNamePopUpUi(eventArgsData._error);
        }
        else
        {
            // Every other code ends up in StartWorldServerMigrationError.
            StartWorldServerMigrationError(eventArgsData._error);
        }
    }

    private void StartWorldServerMigrationError(int migrationError)
    {
        // capId holds the resolved caption text. Codes outside the switch leave it as
        // string.Empty, and that value is still passed to the popup.
        string capId = string.Empty;

        switch (migrationError)
        {
            case (int)Entity.ServerMigrationErrorCode.ACCOUNT_BANNED:
                capId = CapDbMgr.GetCap("already_server_migration");
                break;
            case (int)Entity.ServerMigrationErrorCode.ALREADY_MIGRATED:
                capId = CapDbMgr.GetCap("already_server_migration");
                break;
            case (int)Entity.ServerMigrationErrorCode.INVALID_LOGIN_TYPE:
                capId = CapDbMgr.GetCap("transfer_account_not_type");
                break;
            default:
                break;
        }

        ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(capId, null,false);
    }

    private void HandleWorldServerOverlapNameEvent(EventArgs eventArgs)
    {
        var eventArgsData = eventArgs as CvEventMgr.WorldServerOverlapNameEventArgs;

        // Replaces the stored args with the ones carried by the overlap-name event, so the next
        // overlap popup receives them.
        _startWorldServerMigrationEventArgs = new ClCvEventMgr.ReqStartWorldServerMigrationEventArgs(eventArgsData._accountName, eventArgsData._leaderName,
                                                                                               eventArgsData._password, eventArgsData._forced);
    }

    private void ActivateWorldServerOverlapNamePopUpUi(int errorType)
    {
        string loginType = CommonMethod.LoginTypeToString();
        // The popup is given the stored args, StartWorldServerMigrationEventCb for handling
        // responses, and SetDefaultUserData for restoring the default args.
        var worldServerOverlapNamePopUpUiData = new WorldServerOverlapNamePopUpUiData(errorType, loginType, _startWorldServerMigrationEventArgs,
            StartWorldServerMigrationEventCb,
            SetDefaultUserData);

        CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(worldServerOverlapNamePopUpUiData));
    }

    private void ActivateLinkAccountAlreadyInfoPopUpUi(string leaderName, string lv)
    {
        var infoBtDataList = new List<BtData>();
        infoBtDataList.Add(new BtData("link_account_already_delete_transfer", () =>
        {
            bool forced = true;
            // Delete-and-transfer resends the migration request with forced true, and its response
            // comes back into StartWorldServerMigrationEventCb.
            ClCvEventMgr.SendReqStartWorldServerMigrationEvent(new ClCvEventMgr.ReqStartWorldServerMigrationEventArgs(string.Empty, string.Empty, string.Empty, forced)
                , StartWorldServerMigrationEventCb);
        }));

        infoBtDataList.Add(new BtData("continue", () =>
        {
            // Continue sets the nation type to INVALID_NATION and saves it before asking to change
            // game server. From the live-account login, _originalAccountLoginCb resends that
            // login, and while the nation type is still invalid the login success goes past the
            // transfer branch.
            ClientConstDataMgr.Instance._curNationType = NationType.INVALID_NATION;
            SaveMgr.SaveNationType(ClientConstDataMgr.Instance._curNationType);
            ClCvEventMgr.SendReqChangGameServerEvent(null, _uiData._originalAccountLoginCb);
        }));

        var loginType = CommonMethod.LoginTypeToString();
        var infoTitle = CapDbMgr.GetCap("link_account_already_check");
        var infoMsg = CapDbMgr.GetCap("link_account_already_comment", loginType, leaderName, lv);
        var worldServerInfoPopUpUiData = new WorldServerInfoPopUpUiData(infoTitle, infoMsg, infoBtDataList);
        CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(worldServerInfoPopUpUiData));
    }

    private void MoveTitleSceneUiEvent()
    {
        // Completion clears the saved account and logs out of the Facebook SDK when it reports a
        // logged-in session.
        SaveMgr.AccountClear();
        if (FB.IsLoggedIn == true)
        {
            FB.Logout();
        }

        var strAlright = string.Empty;
        strAlright = CapDbMgr.GetCap("transfer_server_complete");

        var btDataList = new List<BtData>();
        btDataList.Add(new BtData("confirm",
            () =>
            {
                // Confirm resets and saves the nation type, asks to change game server with no
                // callback, and moves to the title scene. Because the nation type is reset, a
                // later live-account login success does not take the transfer branch.
                ClientConstDataMgr.Instance._curNationType = NationType.INVALID_NATION;
                SaveMgr.SaveNationType(ClientConstDataMgr.Instance._curNationType);
                ClCvEventMgr.SendReqChangGameServerEvent(null, null);
                CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.TitleSceneUi, null, null));
            }));

        var msgPopUpUiData = new MsgPopUpUiData(UiId.PopUpUi_Msg, strAlright, btDataList);
        CvEventMgr.SendActivatePopUpEvent(new CvEventMgr.ActivatePopUpEventArgs(msgPopUpUiData));
    }

    #endregion ACTION
}

public class WorldServerTransferUiData : IUiData
{
    public string _currentServer;
    /// <summary>
    /// HandleClickCancelBt invokes this without a null check, so any data used with the cancel
    /// button must supply it.
    /// </summary>
    public CallbackType _cancelCb;
    /// <summary>
    /// Passed as the callback of the change-game-server request sent by the already-linked popup's
    /// continue button.
    /// </summary>
    public EventHandlerWithArgs _originalAccountLoginCb;

    public WorldServerTransferUiData(string currentServer, CallbackType cancelCb = null, EventHandlerWithArgs originalAccountLoginCb = null)
    {
        _currentServer = currentServer;
        _cancelCb = cancelCb;
        _originalAccountLoginCb = originalAccountLoginCb;
    }
}
