/*
 * Shows one deck: its name, its total card cost against the player's battle cost limit, and a
 * thumbnail for each card. ActivateAndUpdateUi keeps the deck data and redraws it, and UpdateUi
 * can also be called alone with other data.
 */
using UnityEngine;

public class DeckUiCtrl : UiCtrl
{
    #region Public Variables

    public UILabel _DeckNameLb;
    public UILabel _CostLb;

    public KaizinCardInfoThumbUiCtrl[] _KaizinCardThumbUiCtrlList;

    #region UiCtrl methods

    public override void Init(IUiInitData initData = null)
    {
        base.Init(initData);
    }

    #endregion UiCtrl methods

    #region BaseUi methods

    protected override void InitEventHandler()
    {
        base.InitEventHandler();
    }

    public override void Uninit()
    {
        base.Uninit();
    }

    #endregion BaseUi methods

    #endregion Public Variables

    #region Protected Variables

    protected DeckCvData _deckCvData;

    #endregion Protected Variables

    #region Public Methods

    public virtual void ActivateAndUpdateUi(DeckCvData cvData)
    {
        Activate();

        _deckCvData = cvData;

        UpdateUi(_deckCvData);
    }

    public virtual void UpdateUi(DeckCvData deckCvData)
    {
        // Deck index 0 shows the default-deck caption instead of its stored name.
        if (deckCvData._deckIndex == 0)
        {
            _DeckNameLb.text = CapDbMgr.GetCap("default_deck");
        }
        else
        {
            _DeckNameLb.text = deckCvData._deckName;
        }

        // Every card's cost is summed and passed to the caption as deck cost, then limit; for
        // example, cards costing 3, 4 and 5 against a limit of 15 give 12 and 15.
        var maxCost = ClCvCommonInterface.Instance._clCtrl.GetBattleCost();
        var deckCost = 0;
        foreach (var kaizinCard in deckCvData._kaizinCardDataCvList)
        {
            deckCost += kaizinCard._cost;
        }
        _CostLb.text = CapDbMgr.GetCap("string_slash_string_no_space", deckCost, maxCost);

        // init kaizin card thumb ui
        for (int i = 0; i < _KaizinCardThumbUiCtrlList.Length; i++)
        {
            var kaizinCardThumbCtrl = _KaizinCardThumbUiCtrlList[i].GetComponent<KaizinCardInfoThumbUiCtrl>();

            // Slots fill in list order: with five slots and three cards, slots 0 to 2 show cards
            // and slots 3 and 4 are deactivated. Cards past the last slot are not shown.
            if (i < deckCvData._kaizinCardDataCvList.Count)
            {
                var kaizinCardDataCv = deckCvData._kaizinCardDataCvList[i];

                kaizinCardThumbCtrl.ActivateAndUpdateUi(kaizinCardDataCv);
            }
            else
            {
                kaizinCardThumbCtrl.Deactivate();
            }
        }
    }

    public override void Activate()
    {
        base.Activate();
    }

    public override void Deactivate()
    {
        base.Deactivate();
    }

    public override void Reset()
    {
        base.Reset();
    }

    #endregion Public Methods
}
