/*
 * Shows one acquired card as a thumbnail. Init caches the thumbnail controller from the prefab
 * slot. ActivateAndUpdateUi and UpdateUi rely on that cache, so Init must run first.
 */
using UnityEngine;

public class AcquiredKaizinCardListItemUiCtrl : UiCtrl
{
    public PrefabSlot _KaizinCardThumbUiPs;
    public KaizinCardThumbUiCtrl _kaizinCardThumbUiCtrl { get; private set; }


    public override void Init(IUiInitData initData = null)
    {
        base.Init(initData);

        _kaizinCardThumbUiCtrl = _KaizinCardThumbUiPs._go.GetComponent<KaizinCardThumbUiCtrl>();
    }

    public void ActivateAndUpdateUi(int kaizinCardDbId)
    {
        Activate();

        UpdateUi(kaizinCardDbId);
    }

    public void UpdateUi(int kaizinCardDbId)
    {
        _kaizinCardThumbUiCtrl.UpdateUi(new KaizinCardDataCv(-1, kaizinCardDbId));
    }
}
