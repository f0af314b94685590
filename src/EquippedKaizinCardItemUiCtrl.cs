/*
 * Wraps one card thumbnail in a deck's equipped list. It keeps its position index from the init
 * data, so that when the base class calls LongTouchCtrl_ClickCb on a short tap, the tapped slot is
 * reported through CvEventMgr.
 */
using UnityEngine;

public class EquippedKaizinCardItemUiCtrl : KaizinCardLongTouchUiCtrl
{
    #region Public Variables

    public PrefabSlot _KaizinCardItemUi;

    #endregion Public Variables

    #region Private Variables

    private int _index;

    #endregion Private Variables

    #region UiCtrl methods

    public override void Init(IUiInitData initData = null)
    {
        base.Init(initData);

        // initData must be an EquippedKaizinCardItemUiInitData, because the index is read straight
        // from the cast result.
        var editDeckUiEquippedKaizinCardItemData = initData as EquippedKaizinCardItemUiInitData;
        _index = editDeckUiEquippedKaizinCardItemData._index;

        _kaizinCardItemUiCtrl = _KaizinCardItemUi._go.GetComponent<KaizinCardInfoThumbUiCtrl>();
        _kaizinCardItemUiCtrl.Init();
    }

    #endregion UiCtrl methods

    #region Public Methods

    public void ActivateAndUpdateUi(KaizinCardDataCv kaizinCardDataCv)
    {
        Activate();

        UpdateUi(kaizinCardDataCv);
    }

    public void UpdateUi(KaizinCardDataCv kaizinCardDataCv)
    {
        // Both flags are cleared on the caller's card object itself before drawing. The thumbnail
        // therefore shows neither equipped nor deck-linked marks, and the caller's data keeps the
        // cleared values.
        kaizinCardDataCv._isEquipped = false;
        kaizinCardDataCv._isLinkedByDeck = false;

        _kaizinCardItemUiCtrl.UpdateUi(kaizinCardDataCv);
    }

    #endregion Public Methods

    #region Life Cycle

    protected override void OnClick()
    {
        base.OnClick();

        ClientViewConst._soundMgrCtrl.PlayEffectSound("deck_Equipped");
    }

    #endregion Life Cycle

    #region Private Methods

    protected override void LongTouchCtrl_ClickCb()
    {
        CvEventMgr.SendClickEquippedKaizinCardItemUiEvent(_index);
    }

    #endregion Private Methods
}

public class EquippedKaizinCardItemUiInitData : IUiInitData
{
    #region Variables

    public int _index;

    #endregion Variables

    #region Constructor

    public EquippedKaizinCardItemUiInitData(int index)
    {
        _index = index;
    }

    #endregion Constructor
}
