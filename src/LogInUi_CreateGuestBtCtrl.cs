/*
 * Forwards an NGUI click on this button to the guest login handler of the LogInUiCtrl component on
 * _logInUi.
 */
using UnityEngine;

public class LogInUi_CreateGuestBtCtrl : UiCtrl
{
    #region ITEM

    [SerializeField]
    public GameObject _logInUi;

    #endregion ITEM

    #region ACTIVATE

    private void OnClick()
    {
        _logInUi.GetComponent<LogInUiCtrl>().HandleClickGuestLoginBt();
    }

    #endregion ACTIVATE
}
