/// <summary>
/// Wraps one card thumbnail in the list of cards outside the deck. Init reads the list index from
/// UnequippedKaizinCardItemUiInitData, UpdateUi draws a card and records its id in _itemId, and a
/// short tap sends that index through CvEventMgr.
/// </summary>
public class UnequippedKaizinCardItemUiCtrl : KaizinCardLongTouchUiCtrl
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

        _kaizinCardItemUiCtrl = _KaizinCardItemUi._go.GetComponent<KaizinCardInfoThumbUiCtrl>();
        _kaizinCardItemUiCtrl.Init();

        // initData must be an UnequippedKaizinCardItemUiInitData; the thumbnail is already
        // initialized by this point.
        var EditDeckUiEquippedKaizinCardItemData = initData as UnequippedKaizinCardItemUiInitData;
        _index = EditDeckUiEquippedKaizinCardItemData._index;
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
        // The equipped and deck-linked flags are cleared on the passed card object itself, so the
        // thumbnail draws it plainly and the caller sees the cleared flags.
        kaizinCardDataCv._isEquipped = false;
        kaizinCardDataCv._isLinkedByDeck = false;

        _kaizinCardItemUiCtrl.UpdateUi(kaizinCardDataCv);
        // _itemId is set only after the thumbnail updates, and it holds the id of the last card
        // shown.
        _itemId = kaizinCardDataCv._id;
    }

    #endregion Public Methods

    #region Life Cycle

    protected override void OnClick()
    {
        base.OnClick();

        ClientViewConst._soundMgrCtrl.PlayEffectSound("deck_Unequipped");
    }

    #endregion Life Cycle

    #region Private Methods

    protected override void LongTouchCtrl_ClickCb()
    {
        CvEventMgr.SendClickUnequippedKaizinCardItemUiEvent(_index);
    }

    #endregion Private Methods
}

public class UnequippedKaizinCardItemUiInitData : IUiInitData
{
    #region Variables

    public int _index;

    #endregion Variables

    #region Constructor

    public UnequippedKaizinCardItemUiInitData(int index)
    {
        _index = index;
    }

    #endregion Constructor
}
