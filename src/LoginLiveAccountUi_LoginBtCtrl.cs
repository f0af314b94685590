/*
 * Forwards an NGUI click to HandleClickLoginAccountBt of the LoginLiveAccountUiCtrl on
 * _logInLiveAccountUi, which checks the id and sends the login request.
 */
using UnityEngine;

public class LoginLiveAccountUi_LoginBtCtrl : UiCtrl
{
    #region ITEM

    [SerializeField]
    public GameObject _logInLiveAccountUi;

    #endregion ITEM

    #region ACTIVATE

    private void OnClick()
    {
        _logInLiveAccountUi.GetComponent<LoginLiveAccountUiCtrl>().HandleClickLoginAccountBt();

    }

    #endregion ACTIVATE
}
