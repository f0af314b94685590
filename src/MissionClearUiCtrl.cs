/*
 * Shows the mission result effect. It picks the clear or success effect id from the data, uses the
 * same id as a voice clip, and sets a font material on the effect. When the effect is destroyed,
 * it runs the data's callback and then closes the pop-up. Deactivate unloads a still-loaded
 * effect.
 */
using UnityEngine;

public class MissionClearUiCtrl : PopUpUiCtrl
{
    public string _missionClearSfxId;
    public string _missionSuccessSfxId;

    ActivateMissionClearUiData _uiData;

    void Awake()
    {
        AwakeUi(UiId.PopUpUi_MissionClear);
    }

    public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
    {
        base.ActivateAndUpdateUi(uiData, deactivateCb);

        _uiData = uiData as ActivateMissionClearUiData;

        // A mission not marked clear uses the success effect and voice instead.
        if (_uiData._isMissionClear)
        {
            _sfxContainer = SfxManager.instance.LoadSfxBySfxId(_missionClearSfxId, SfxDestroyCb);
            ClientViewConst._soundMgrCtrl.SfxVoicePlay(_missionClearSfxId);
        }
        else
        {
            _sfxContainer = SfxManager.instance.LoadSfxBySfxId(_missionSuccessSfxId, SfxDestroyCb);
            ClientViewConst._soundMgrCtrl.SfxVoicePlay(_missionSuccessSfxId);
        }

        // The font material is applied only when the effect loaded.
        if (_sfxContainer != null)
        {
            Material mtr = RbResources.Instance.Load(ResourcesDbMgr.GetPath("MissionComplete_mat"), typeof(Material)) as Material;
            _sfxContainer.SetResourceSlot("Font", mtr);
        }
    }

    public override void Deactivate()
    {
        if (_sfxContainer != null)
        {
            SfxManager.instance.UnloadSfx(_sfxContainer);
            // Clearing the field means a later Deactivate call does not unload the same container
            // again.
            _sfxContainer = null;
        }
        base.Deactivate();
    }

    void SfxDestroyCb(SfxContainer cont, SfxEventType eventType, string slotName)
    {
        // The field is cleared first so the following Deactivate skips unloading the container
        // that is already being destroyed; the data's callback runs before the pop-up closes.
        _sfxContainer = null;
        if (_uiData._cb != null)
        {
            _uiData._cb();
        }

        Deactivate();
    }
}
