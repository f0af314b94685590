/*
 * Opens the cash shop pop-up and adds no fields of its own.
 */
using UnityEngine;

public class CashShopPopUpUiData : PopUpUiData
{
    public CashShopPopUpUiData(CallbackType cb = null)
        : base(UiId.PopUpUi_CashShopPopUpUi)
    {
    }

}
