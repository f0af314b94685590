/*
 * Forwards an NGUI click on this button to the Facebook login handler of the LogInUiCtrl on
 * _logInUi. That object must carry the component.
 */
using UnityEngine;

public class LogInUi_CreateFacebookBtCtrl : UiCtrl
{
    #region ITEM

    [SerializeField]
    public GameObject _logInUi;

    #endregion ITEM

    #region ACTIVATE

    private void OnClick()
    {
        _logInUi.GetComponent<LogInUiCtrl>().HandleClickFacebookLoginBt();
    }

    #endregion ACTIVATE
}
