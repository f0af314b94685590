/*
 * Forwards taps on the three info tab buttons to _EditDeckUiCtrl as tab indices from TabIdxEnum,
 * then plays the radio button sound, so each tab switch runs before its sound.
 */
using UnityEngine;

public class InfoTabBtListCtrl : UiCtrl
{
    #region Public Variables

    public EditDeckUiCtrl _EditDeckUiCtrl;

    #endregion Public Variables

    #region Public Methods

    public void HandleClickDeckInfoTabBt()
    {
        _EditDeckUiCtrl.HandleClickTabBt((int)TabIdxEnum.DeckInfo);

        ClientViewConst._soundMgrCtrl.PlayEffectSound("system_radiobutton");
    }

    public void HandleClickDeckBuffInfoTabBt()
    {
        _EditDeckUiCtrl.HandleClickTabBt((int)TabIdxEnum.DeckBuffInfo);

        ClientViewConst._soundMgrCtrl.PlayEffectSound("system_radiobutton");
    }

    public void HandleClickActionBuffInfoTabBt()
    {
        _EditDeckUiCtrl.HandleClickTabBt((int)TabIdxEnum.ActionItemBuffInfo);

        ClientViewConst._soundMgrCtrl.PlayEffectSound("system_radiobutton");
    }

    #endregion Public Methods
}
