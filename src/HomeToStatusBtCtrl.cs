/*
 * Status button that forwards its click to HandleClickStatusBt on the HomeUiCtrl component of
 * _homeUi, which must carry that component.
 */
using UnityEngine;

/// <summary>
/// HomeToStatusBtCtrl
/// </summary>
public class HomeToStatusBtCtrl : UiCtrl
{
    //==================================
    // public field
    //==================================

    public GameObject _homeUi = null;

    //==================================
    // event handler
    //==================================

    private void OnClick()
    {
        _homeUi.GetComponent<HomeUiCtrl>().HandleClickStatusBt();
    }

}
