/*
 * Shows a DNA code pop-up. It looks up the code's database entry by id and sets its icon and
 * captioned name. The confirm handler closes it.
 */
using UnityEngine;

public class DnaCodePopUpUiCtrl : PopUpUiCtrl
{
    public UITexture _dnaCodeIconTx;
    public UILabel _danCodeNameLb;

    DnaCodePopUpUiData _popUpUiData;

    void Awake()
    {
        AwakeUi(UiId.PopUpUi_DnaCodePopUpUi);
    }

    public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
    {
        base.ActivateAndUpdateUi(uiData, deactivateCb);

        _popUpUiData = uiData as DnaCodePopUpUiData;

        // The DNA code id is read from the pop-up data cast above.
        DnaCodeDbData dnaCodeData = DnaCodeDbMgr.Instance.GetDnaCodeDbData(_popUpUiData._dnaCodeDbId);

        SpriteLoader.LoadSprite(_dnaCodeIconTx, dnaCodeData.iconPath);
        _danCodeNameLb.text = CapDbMgr.GetCap(dnaCodeData.nameCapId);
    }

    public void HandleClickConfirmBtEvent()
    {
        Deactivate();
    }
}
