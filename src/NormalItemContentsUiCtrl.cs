/*
 * Shows one normal item as a thumbnail. Init caches the thumbnail controller from the prefab slot,
 * and it must run before UpdateUi builds NormalItemCvData from the item id.
 */
using UnityEngine;

public class NormalItemContentsUiCtrl : UiCtrl
{
    public PrefabSlot _NormalItemThumbUiPs;
    public NormalItemThumbUiCtrl _normalItemThumbUiCtrl { get; private set; }


    public override void Init(IUiInitData initData = null)
    {
        base.Init(initData);

        _normalItemThumbUiCtrl = _NormalItemThumbUiPs._go.GetComponent<NormalItemThumbUiCtrl>();
    }

    public void ActivateAndUpdateUi(int kaizinCardDbId)
    {
        Activate();

        UpdateUi(kaizinCardDbId);
    }

    public void UpdateUi(int normalItemDbId)
    {
        // Here the item id is the first constructor argument and -1 the second, the reverse of the
        // card data constructors.
        _normalItemThumbUiCtrl.UpdateUi(new NormalItemCvData(normalItemDbId, -1));
    }
}
