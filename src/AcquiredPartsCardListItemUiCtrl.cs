/*
 * Shows one acquired parts card as a thumbnail. Init caches the thumbnail controller from the
 * prefab slot, which must happen before UpdateUi builds a PartsCardDataCv from the db id and hands
 * it to that controller.
 */
using UnityEngine;

public class AcquiredPartsCardListItemUiCtrl : UiCtrl
{
    public PrefabSlot _PartsCardThumbUiPs;
    PartsCardThumbUiCtrl _partsCardThumbUiCtrl;


    public override void Init(IUiInitData initData = null)
    {
        base.Init(initData);

        _partsCardThumbUiCtrl = _PartsCardThumbUiPs._go.GetComponent<PartsCardThumbUiCtrl>();
    }

    public void ActivateAndUpdateUi(int partsCardDbId)
    {
        Activate();

        UpdateUi(partsCardDbId);
    }

    public void UpdateUi(int partsCardDbId)
    {
        _partsCardThumbUiCtrl.UpdateUi(new PartsCardDataCv(-1, partsCardDbId, false));
    }
}
