/*
 * Starts maximum mode visually and audibly. Activation plays the meteor start sound, the ambient
 * bridge audio and the start voice, and triggers the MaximumModeBegin gimmick. When the pop-up's
 * effect is destroyed, it starts the "MaximumModeMeteor" background effect before the base destroy
 * handling.
 */
using UnityEngine;

public class MaximumModeStartSfxPopUpUiCtrl : SfxPopUpUiCtrl
{
    void Awake()
    {
        AwakeUi(UiId.PopUpUi_MaximumModeStartSfxPopUp);
    }

    public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
    {
        base.ActivateAndUpdateUi(uiData, deactivateCb);

        CvEventMgr.SendEffectSoundPlayEvent(new CvEventMgr.EffectSoundPlayEventArgs((int)GameSfxDbId.MaximumModeMeteorStart));
        ClientViewConst._soundMgrCtrl.PlayAmientAudio2("bridge_missionbonus");

        ClientViewConst._soundMgrCtrl.SfxVoicePlay("start_maximum_mode");

        GimmickManager.instance.DoAction(GimmickAction.MaximumModeBegin);
    }

    protected override void SfxDestroyCb(SfxContainer cont, SfxEventType eventType, string slotName)
    {
        // The background effect is requested before the base callback runs, so it starts as this
        // pop-up's effect ends.
        CvEventMgr.SendStartBgSfxEvent(new CvEventMgr.StartBgSfxEventArgs("MaximumModeMeteor"));
        base.SfxDestroyCb(cont, eventType,  slotName);
    }
}
