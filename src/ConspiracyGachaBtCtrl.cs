/*
 * Asks for confirmation before a conspiracy gacha draw: a click queues a message popup with
 * confirm and cancel buttons, and only the confirm callback forwards the draw to
 * _conspiracyGachaUiCtrl.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConspiracyGachaBtCtrl : UiCtrl
{
    #region Public Variables

    public ConspiracyGachaUiCtrl _conspiracyGachaUiCtrl;

    #endregion Public Variables

    #region Event Handler

    /// <summary>
    /// Builds the buttons in the order confirm, then cancel, and plays the popup sound as the popup
    /// is queued.
    /// </summary>
    private void OnClick()
    {
        var btDataList = new List<BtData>();
        btDataList.Add(new BtData("confirm", HandleClickConfirmBtCb, true, false));
        btDataList.Add(new BtData("cancel", HandleClickCancelBtCb, true, false));

        var capStr = CapDbMgr.GetCap("comfirm_gacha");
        var msgPopupUiData = new MsgPopUpUiData(UiId.PopUpUi_Msg, capStr, btDataList, MsgPopUpUiType.CloseByTouch);
        ClientViewConst._soundMgrCtrl.PlayEffectSound("system_new_popup");

        CvEventMgr.SendActivateQueuedPopUpUiEvent(new CvEventMgr.ActivateQueuedPopUpUiEventArgs(msgPopupUiData, null));
    }

    /// <summary>
    /// Runs from the popup's confirm button and plays the present sound before the draw request is
    /// handed on.
    /// </summary>
    public void HandleClickConfirmBtCb()
    {
        ClientViewConst._soundMgrCtrl.PlayEffectSound("system_present");
        _conspiracyGachaUiCtrl.HandleClickConspiracyGachaBt();
    }

    public void HandleClickCancelBtCb()
    {
    }

    #endregion Event Handler
}
