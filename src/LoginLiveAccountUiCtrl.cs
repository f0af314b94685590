/*
 * Runs the live-account login form. The login button lowercases the typed id, hashes the password
 * and sends a login request whose response comes back to HandleResLogInEvent. _accountId and
 * _passwordHash are kept between the request and its response, so a success can save them and the
 * transfer screen's resend callback can reuse them. A successful response leads to one of three
 * outcomes: the form is hidden when character selection is needed, the world server transfer
 * screen opens when a nation type is set, or the user goes to country selection and then to the
 * mission or home screen. A failed response shows an error popup and overwrites the saved account.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;

public class LoginLiveAccountUiCtrl : UiCtrl
{

    #region ITEM

    [SerializeField]
    public GameObject _accountIdIn;
    [SerializeField]
    public UIInput _passwordIn;

    private string _accountId;
    /// <summary>
    /// MD5 hash of the typed password. It is computed on every login click, saved on success and
    /// reused by the resend callback given to the transfer screen.
    /// </summary>
    private string _passwordHash;

    #endregion ITEM

    #region ACTIVATE
    private void Awake()
    {
        AwakeUi(UiId.LoginLiveAccountUi);
    }

    public override void Reset()
    {
        base.Reset();
    }

    public override void ActivateAndUpdateAfterMove(IUiData uiData)
    {
        base.ActivateAndUpdateAfterMove(uiData);
        // Debug settings prefill the form. An empty debug value leaves that input field unchanged.
        if (RbDebug._setting._isDebug == true)
        {
            if (string.IsNullOrEmpty(RbDebug._setting._NormalLoginId) == false)
            {
                _accountIdIn.GetComponent<UIInput>().text = RbDebug._setting._NormalLoginId;
            }
            if (string.IsNullOrEmpty(RbDebug._setting._NormalLoginPw) == false)
            {
                _passwordIn.text = RbDebug._setting._NormalLoginPw;
            }
        }
    }
    #endregion ACTIVATE

    #region HANDLE

    private void HandleResLogInEvent(EventArgs eventArgs)
    {
        var handleResLogInEventArgs = eventArgs as ClCvEventMgr.ResLogInEventArgs;

        if (handleResLogInEventArgs._errorCode != 0)
        {
            ClientViewFunc.ActivateLoginErrorPopUp(handleResLogInEventArgs._errorCode);
            // A failure overwrites the saved account type and account id, so the previous saved
            // account is not kept.
            SaveMgr.SaveAccountType(-1);
            SaveMgr.SaveAccountId(string.Empty);
        }
        else
        {
            SaveMgr.SaveAccountId(_accountId);
            SaveMgr.SaveAccountType((int)LoginType.LIVE_ACCOUNT);
            SaveMgr.SavePassword(_passwordHash);



            if (handleResLogInEventArgs._needCharSelect == true)
            {
                // This branch only hides the form's object and sends no move event.
                gameObject.SetActive(false);
            }
            else
            {
                // Any nation type other than INVALID_NATION sends the user to the transfer screen
                // instead. That screen's continue and completion buttons set the nation type back
                // to INVALID_NATION.
                if (ClientConstDataMgr.Instance._curNationType != NationType.INVALID_NATION)
                {
                    var gameType = ClientViewFunc.GetGameServerStr(ClientConstDataMgr.Instance._curNationType);

                    var worldServerSceneUiData = new WorldServerSceneUiData(UiId.WorldServer_TransferUi, new WorldServerTransferUiData(gameType,
                        () =>
                        {
                            CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.LogInSceneUi, null, null));
                        },
                        (a) =>
                        {
                            // Resends the same login with the stored id and hash, and the response
                            // comes back into this method again.
                            ClCvEventMgr.SendReqLogInEvent(new ClCvEventMgr.ReqLogInEventArgs((int)LoginType.LIVE_ACCOUNT, _accountId, false, _passwordHash), HandleResLogInEvent);
                        })
                     );
                    CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.WorldServerSceneUi, worldServerSceneUiData, null));
                    ClientViewConst._soundMgrCtrl.OneShotPlay("window_change");
                    // Returning here skips CheckSelectCountry for this response.
                    return;
                }

                CheckSelectCountry(handleResLogInEventArgs._missionId);
            }
        }
    }

    void CheckSelectCountry(int missionId)
    {
        // When the player's country code is empty, the user goes to country selection first. Its
        // callback stores the new code and then continues to the same destination that the direct
        // path uses.
        if (string.IsNullOrEmpty(ClCvCommonInterface.Instance._clCtrl._clientLogic._player._countryCode) == true)
        {
            var worldServerSelectCountryUiData = new WorldServerSelectCountryUiData((eventArgs) =>
            {
                // This cast to the response type holds because this UI data leaves isCharSelect
                // false. With that setting, WorldServerSelectCountryUiCtrl sends a server request
                // and uses this callback as the response handler.
                var resSelectCountryEventArgs = eventArgs as ClCvEventMgr.ResSelectCountryEventArgs;
                ClCvCommonInterface.Instance._clCtrl._clientLogic._player.UpdateCountryCode(resSelectCountryEventArgs._countryCode);

                MoveUiEvent(missionId);
            });


            var moveUiEventArgs = new CvEventMgr.MoveUiEventArgs(UiId.WorldServer_SelectCountryUi, worldServerSelectCountryUiData, null);

            CvEventMgr.SendMoveUiEvent(this, moveUiEventArgs);
        }
        else
        {
            MoveUiEvent(missionId);
        }
    }

    void MoveUiEvent(int missionId)
    {
        // A valid mission id reopens that mission with LogInSceneUi as its return target.
        // Constant.INVALID_ID goes to the home screen instead.
        if (missionId != Constant.INVALID_ID)
        {
            // ここ ごり押し
            var missionUiData = new MissionUiData(missionId, UiId.LogInSceneUi, BattleResultType.InvalidResultType, 0, false, false, 0);
            var moveUiEventArgs = new CvEventMgr.MoveUiEventArgs(UiId.MissionUi, missionUiData);
            CvEventMgr.SendMoveUiEvent(this, moveUiEventArgs);
        }
        else
        {
            var moveUiEventArgs = new CvEventMgr.MoveUiEventArgs(UiId.HomeUi, null, null);
            CvEventMgr.SendMoveUiEvent(this, moveUiEventArgs);
        }
    }

    private void HandleResEnterMissionEvent(EventArgs eventArgs)
    {
        var resEnterMissionEventArgs = eventArgs as ClCvEventMgr.ResEnterMissionEventArgs;

        // Only a Done result moves to a new screen, carrying the response's maximum mode flag and
        // combo count into the mission data. Any other result does nothing.
        if (resEnterMissionEventArgs._enterMissionType == EnterMissionResultType.Done)//restart
        {
            var missionUiData = new MissionUiData(resEnterMissionEventArgs._missionId,
                                                  UiId.MissionSelectSceneUi,
                                                  BattleResultType.InvalidResultType,
                                                  0,
                                                  false,
                                                  resEnterMissionEventArgs._isMaximumMode,
                                                  resEnterMissionEventArgs._maximumModeComboCount);
            var moveUiEventArgs = new CvEventMgr.MoveUiEventArgs(UiId.MissionUi, missionUiData);
            CvEventMgr.SendMoveUiEvent(this, moveUiEventArgs);
        }
    }
    #endregion HANDLE

    #region ACTION

    public void HandleClickLoginAccountBt()
    {
        MD5 md5Hash = MD5.Create();
        // The id is lowercased before use, so "User" and "user" send the same id. The empty check
        // below reads the raw input, which has the same length.
        _accountId = _accountIdIn.GetComponent<UIInput>().text;
        _accountId = _accountId.ToLower();
        // The hash is computed before the empty check, so a click with an empty id still
        // overwrites _passwordHash.
        _passwordHash = ClientCommonFunc.GetMd5Hash(md5Hash, _passwordIn.GetComponent<UIInput>().text);

        if (_accountIdIn.GetComponent<UIInput>().text.Length > 0)
        {
            ClCvEventMgr.SendReqLogInEvent(new ClCvEventMgr.ReqLogInEventArgs((int)LoginType.LIVE_ACCOUNT, _accountId, false, _passwordHash), HandleResLogInEvent);
        }
        else
        {
            // capId holds the resolved caption text, not an id, and that text is what the message
            // popup shows.
            string capId = CapDbMgr.GetCap("input_account_id");
            ClCvEventMgr.SendActivateMsgPopUpUiEvent(new ClCvEventMgr.ActivateMsgPopUpUiEventArgs(capId));

        }
    }

    public void HandleClickCancelBt()
    {
        // Reset runs before the parent is notified. _parentUiCtrl must carry a LogInSceneUiCtrl
        // component.
        Reset();
        _parentUiCtrl.GetComponent<LogInSceneUiCtrl>().HandleClickCancelCreateAccountBt();
    }

    #endregion ACTION
}
