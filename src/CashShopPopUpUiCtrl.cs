/*
 * Shows the cash shop pop-up. Opening it first asks for Android shop initialisation. Only when
 * that succeeds does it request the item list. The item-list response then fills one pooled row
 * per item. The rows are rebuilt from the stored copy of the latest non-empty item list.
 */
using System.Collections.Generic;
using Entity;
using UnityEngine;

public class CashShopPopUpUiCtrl : PopUpUiCtrl
{
    public PrefabLoader _ecItemContentsUiPl;

    List<GameObject> _ecItemContentsUiList = new List<GameObject>();
    List<EcItemCvData> _ecItemCvDataList = new List<EcItemCvData>();

    void Awake()
    {
        AwakeUi(UiId.PopUpUi_CashShopPopUpUi);
    }

    public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
    {
        base.ActivateAndUpdateUi(uiData, deactivateCb);

        // The item list is requested only after shop initialisation reports success; on failure
        // nothing further happens and the pop-up stays open with its previous rows.
        CvEventMgr.SendReqAndroidShopInitEvent(null, delegate(System.EventArgs eventArgs)
        {
            var args = eventArgs as CvEventMgr.ResAndroidShopInitEventArgs;
            if (args._isSuccess)
            {
                ClCvEventMgr.SendReqEcItemListEvent(HandleResEcItemListEvent);                            
            }
        });        
    }

    public void UpdateUi(List<EcItemCvData> ecItemCvDataList, List<EcProduct> ecProductList)
    {
        // An empty list shows the no-items message and returns, leaving the stored list and
        // existing rows untouched.
        if (ecItemCvDataList.Count > 0)
        {
            _ecItemCvDataList.Clear();
            _ecItemCvDataList.AddRange(ecItemCvDataList);
        }
        else
        {
            ClientViewFunc.ActivateMsgPopUpUi(CapDbMgr.GetCap("shop_ecitem_not"), MsgPopUpUiType.CloseByTouch, null);
            return;
        }

        // Rows beyond the item count are deactivated below, so a shorter list hides leftover rows
        // instead of showing stale items.
        _ecItemContentsUiPl.GetGoList(_ecItemCvDataList.Count, _ecItemContentsUiList);

        for (int i = 0; i < _ecItemContentsUiList.Count; i++)
        {
            var go = _ecItemContentsUiList[i];
            var contentsUiCtrl = go.GetComponent<EcItemContentsUiCtrl>();
            if (i < _ecItemCvDataList.Count)
            {
                EcItemCvData data = _ecItemCvDataList[i];
                contentsUiCtrl.ActivateAndUpdateUi(data, ecProductList);
            }
            else
            {
                contentsUiCtrl.Deactivate();
            }
        }
    }

    public override void Deactivate()
    {
        base.Deactivate();
    }

    public void HandleClickBackBt()
    {
        Deactivate();
    }

    protected void HandleResEcItemListEvent(System.EventArgs eventArgs)
    {
        var args = eventArgs as ClCvEventMgr.ResEcItemListEventArgs;
        // The product list is passed through to each row alongside its item data.
        UpdateUi(args._ecItemCvDataList, args._ecProductList);
    }
}
