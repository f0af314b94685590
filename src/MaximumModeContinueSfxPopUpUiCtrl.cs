/*
 * Shows the maximum-mode combo continuation pop-up. On activation it sends the combo sfx event
 * with the combo count and plays the voice clip named by that count. It also triggers the
 * MaximumModeBegin gimmick. The pop-up then closes itself on its first Update.
 */
using UnityEngine;

public class MaximumModeContinueSfxPopUpUiCtrl : SfxPopUpUiCtrl
{
    MaximumModeContinueSfxPopUpUiData _maximumUiData;

    void Awake()
    {
        AwakeUi(UiId.PopUpUi_MaximumModeContinueSfxPopUp);
    }

    /// <summary>
    /// This pop-up lasts one frame; its work happens in ActivateAndUpdateUi.
    /// </summary>
    void Update()
    {
        if (IsActive())
        {
            Deactivate();
        }
    }

    public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
    {
        base.ActivateAndUpdateUi(uiData, deactivateCb);

        _maximumUiData = uiData as MaximumModeContinueSfxPopUpUiData;

        CvEventMgr.SendMaximumModeComboSfxEvent(new CvEventMgr.MaximumModeComboSfxEventArgs(_maximumUiData._comboCount));
        // The voice clip name is the combo count as text; a combo of 3 plays clip "3".
        ClientViewConst._soundMgrCtrl.SfxVoicePlay(_maximumUiData._comboCount.ToString());

        GimmickManager.instance.DoAction(GimmickAction.MaximumModeBegin);
    }

    public override void Deactivate()
    {
        base.Deactivate();
    }
}
