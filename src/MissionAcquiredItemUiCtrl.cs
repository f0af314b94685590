/*
 * Shows one reward slot that can display a kaizin card, a parts card or a normal item thumbnail.
 * Init caches the three thumbnail controllers from their prefab slots. UpdateUi hides all three
 * and then shows only the one matching the item's category, which
 * ClientCommonFunc.GetItemCategoryType derives from the id.
 */
using UnityEngine;

public class MissionAcquiredItemUiCtrl : UiCtrl
{
    public PrefabSlot _KaizinCardThumbUiPs;
    KaizinCardThumbUiCtrl _kaizinCardThumbUiCtrl;

    public PrefabSlot _PartsCardThumbUiPs;
    PartsCardThumbUiCtrl _partsCardThumbUiCtrl;

    public PrefabSlot _NormalItemThumbUiPs;
    NormalItemThumbUiCtrl _normalItemThumbUiCtrl;


    public override void Init(IUiInitData initData = null)
    {
        base.Init(initData);

        // Each controller is fetched only while still null, so repeated Init calls, such as the
        // one ClearRewardCardListCtrl makes on every update, keep the cached controllers.
        if (_kaizinCardThumbUiCtrl == null)
        {
            _kaizinCardThumbUiCtrl = _KaizinCardThumbUiPs._go.GetComponent<KaizinCardThumbUiCtrl>();
        }

        if (_partsCardThumbUiCtrl == null)
        {
            _partsCardThumbUiCtrl = _PartsCardThumbUiPs._go.GetComponent<PartsCardThumbUiCtrl>();
        }

        if (_normalItemThumbUiCtrl == null)
        {
            _normalItemThumbUiCtrl = _NormalItemThumbUiPs._go.GetComponent<NormalItemThumbUiCtrl>();
        }
    }

    public virtual void ActivateAndUpdateUi(int itemId)
    {
        Activate();

        UpdateUi(itemId);
    }

    public virtual void UpdateUi(int itemId)
    {
        // All three thumbnails are hidden first, so a slot reused for another category does not
        // keep showing its previous thumbnail.
        _kaizinCardThumbUiCtrl.Deactivate();
        _partsCardThumbUiCtrl.Deactivate();
        _normalItemThumbUiCtrl.Deactivate();

        int itemCategoryType = ClientCommonFunc.GetItemCategoryType(itemId);

        // If the category matches none of the three cases, all thumbnails stay hidden while the
        // slot itself remains active.
        switch (itemCategoryType)
        {
            case (int)ItemCategoryType.KaizinCard:

                _kaizinCardThumbUiCtrl.ActivateAndUpdateUi(itemId);
                break;

            case (int)ItemCategoryType.PartsCard:

                _partsCardThumbUiCtrl.ActivateAndUpdateUi(itemId);
                break;

            case (int)ItemCategoryType.NormalItem:

                _normalItemThumbUiCtrl.ActivateAndUpdateUi(itemId);
                break;
        }
    }
}
