/*
 * Forwards an NGUI click to HandleClickCancelBt of the LoginLiveAccountUiCtrl on _createAccountUi,
 * which resets the form and notifies its parent scene.
 */
using UnityEngine;

public class LoginLiveAccountUi_CancelBtCtrl : UiCtrl
{
    #region ITEM

    [SerializeField]
    public GameObject _createAccountUi;

    #endregion ITEM

    #region ACTIVATE

    private void OnClick()
    {
        _createAccountUi.GetComponent<LoginLiveAccountUiCtrl>().HandleClickCancelBt();

    }

    #endregion ACTIVATE
}
