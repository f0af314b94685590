/*
 * Ends maximum mode by playing the end voice, stopping the second ambient audio track and
 * triggering the MaximumModeEnd gimmick.
 */
using UnityEngine;

public class MaximumModeStopSfxPopUpUiCtrl : SfxPopUpUiCtrl
{
    void Awake()
    {
        AwakeUi(UiId.PopUpUi_MaximumModeStopSfxPopUp);
    }

    public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
    {
        base.ActivateAndUpdateUi(uiData, deactivateCb);

        ClientViewConst._soundMgrCtrl.SfxVoicePlay("maximum_mode_end");
        ClientViewConst._soundMgrCtrl.StopAmientAudio2();

        GimmickManager.instance.DoAction(GimmickAction.MaximumModeEnd);
    }
}
