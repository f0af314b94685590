/*
 * Shows a newly awarded kaizin card. Init resolves the front and back card controllers from prefab
 * slots and hands them to the flipper component. Activation builds a minimal card view and fills
 * both faces and the flipper with it. It then starts the "show_kaizin_card" effect on the front
 * face and a separate particle effect. Deactivate unloads the particle effect itself. The main
 * effect's destroy callback closes the pop-up.
 */
using UnityEngine;

public class KaizinCardRewardUiCtrl : PopUpUiCtrl
{    
    public KaizinCardFrontBackFlipper _flipper;    
    public PrefabSlot _KaizinCardFullUiCtrlPs;
    public PrefabSlot _KaizinCardBackUiCtrlPs;

    KaizinCardFullUiCtrl _KaizinCardFullUiCtrl;
    KaizinCardBackUiCtrl _KaizinCardBackUiCtrl;

    KaizinCardRewardUiData _uiData;

    SfxContainer _sfxCon_particles;

    void Awake()
    {
        AwakeUi(UiId.PopUpUi_KaizinCardReward);
    }

    public override void Init()
    {
        base.Init();

        // Init must run before activation, since both controllers used there are resolved here
        // from the slots' instantiated objects.
        _KaizinCardFullUiCtrl = _KaizinCardFullUiCtrlPs._go.GetComponent<KaizinCardFullUiCtrl>();
        _KaizinCardBackUiCtrl = _KaizinCardBackUiCtrlPs._go.GetComponent<KaizinCardBackUiCtrl>();

        GetComponent<KaizinCardFrontBackFlipper>()._KaizinCardFullUiCtrl = _KaizinCardFullUiCtrl;
        GetComponent<KaizinCardFrontBackFlipper>()._KaizinCardBackUiCtrl = _KaizinCardBackUiCtrl;
    }
    
    public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
    {
        base.ActivateAndUpdateUi(uiData, deactivateCb);

        _uiData = uiData as KaizinCardRewardUiData;

        // Only the card id and the new-card flag come from the reward data; every other field is
        // zero, false, null or None.
        KaizinCardDataCv kaizinCardDataCv = new KaizinCardDataCv((long)0, (int)_uiData._kaizinCardDataCv._id, false, null, 0, 0, 0, 0, _uiData._kaizinCardDataCv._isNewCard, SupporterType.None, null, KaizinCardLockType.None);

        _KaizinCardFullUiCtrl.ActivateAndUpdateUi(kaizinCardDataCv);
        _KaizinCardBackUiCtrl.ActivateAndUpdateUi(kaizinCardDataCv);

        _flipper.UpdateUi(kaizinCardDataCv);

        // SfxDestroyCb is registered only on this main effect; the particle effect below has no
        // callback.
        _sfxContainer = SfxManager.instance.LoadSfxBySfxId("show_kaizin_card", SfxDestroyCb);

        _sfxContainer.SetGameObjectSlot("card get", _KaizinCardFullUiCtrl.gameObject);

        // The particle container is kept in its own field because only Deactivate unloads it.
        _sfxCon_particles = SfxManager.instance.LoadSfxBySfxId("show_kaizin_card_particles");
    }

    public override void Deactivate()
    {
        // The null check skips unloading when activation never loaded particles.
        if (_sfxCon_particles != null)
            SfxManager.instance.UnloadSfx(_sfxCon_particles);
        
        base.Deactivate();
    }

    void SfxDestroyCb(SfxContainer cont, SfxEventType eventType, string slotName)
    {
        // The pop-up closes only if _sfxContainer is already null when the destroy event arrives.
        if (_sfxContainer == null)
        {
            Deactivate();
        }
    }
}
