/*
 * Shows a costume reward pop-up. It fills the full-costume view from the data and plays the
 * "show_parts_card" effect. The costume view is placed in the effect's "GET_01" slot.
 */
using UnityEngine;

public class CostumeRewardUiCtrl : PopUpUiCtrl
{
    public GameObject _costumeFullUi;

    CostumeRewardUiData _uiData;

    void Awake()
    {
        AwakeUi(UiId.PopUpUi_CostumeReward);
    }

    public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
    {
        base.ActivateAndUpdateUi(uiData, deactivateCb);

        _uiData = uiData as CostumeRewardUiData;

        _costumeFullUi.GetComponent<CostumeFullUiCtrl>().UpdateAndActivate(_uiData._costumeDataCv);

        // The costume view object is placed in the effect's "GET_01" slot.
        _sfxContainer = SfxManager.instance.LoadSfxBySfxId("show_parts_card");
        _sfxContainer.SetGameObjectSlot("GET_01", _costumeFullUi);
    }

    public override void Deactivate()
    {
        base.Deactivate();
    }

    void SfxDestroyCb(SfxContainer cont, SfxEventType eventType, string slotName)
    {
        Deactivate();
    }
}
