/*
 * Shows the country list in pages of seven slots and turns a confirmed pick into a country
 * selection. Each move into the screen reloads the country records and restarts at page 0.
 * UpdateUi redraws the current page and recomputes the last page index that the next-page button
 * clamps to. A pick either goes straight to the caller's callback during character selection, or
 * is sent as a server request with that callback as the response handler. In both cases the screen
 * then deactivates.
 */
using System.Collections.Generic;
using UnityEngine;

public class WorldServerSelectCountryUiCtrl : UiCtrl
{
    #region ITEM

    public PrefabLoader _CountryContentsUiPl;

    public UILabel _pageLb;

    private WorldServerSelectCountryUiData _uiData;

    /// <summary>
    /// Slot objects from the prefab loader. UpdateUi indexes entries 0 to 6, so the loader must
    /// supply at least _maxSlotCount of them.
    /// </summary>
    private List<GameObject> _countryItemUiList = new List<GameObject>();


    private List<CountryDbData> _countryDbDataList = new List<CountryDbData>();

    private readonly int _maxSlotCount = 7;
    /// <summary>
    /// Both indices start at -1 and only become valid once ActivateAndUpdateAfterMove and UpdateUi
    /// have run. The page buttons depend on _maxPageIndex having been set.
    /// </summary>
    private int _curPageIndex = -1;
    private int _maxPageIndex = -1;

    #endregion ITEM

    #region ACTIVATE

    private void Awake()
    {
        AwakeUi(UiId.WorldServer_SelectCountryUi);
    }

    public override void Init(IUiInitData initData = null)
    {
        base.Init(initData);
    }

    protected override void InitEventHandler()
    {
        base.InitEventHandler();

    }

    public override void ActivateAndUpdateAfterMove(IUiData uiData)
    {
        base.ActivateAndUpdateAfterMove(uiData);

        _uiData = uiData as WorldServerSelectCountryUiData;

        // Every activation restarts at the first page.
        _curPageIndex = 0;
        CountryDbMgr.Instance.GetCountryDbDataList(ref _countryDbDataList);
        UpdateUi();

    }
    #endregion ACTIVATE

    #region UPDATE

    public void UpdateUi()
    {
        // Item data is built for every country, not just the visible page, and is indexed by
        // country position below.
        var countryListItemUiDataList = new List<CountryListItemUiData>();
        for (int i = 0; i < _countryDbDataList.Count; i++)
        {
            var countryListItemUiData = new CountryListItemUiData(_countryDbDataList[i]);
            countryListItemUiDataList.Add(countryListItemUiData);
        }

        _CountryContentsUiPl.GetGoList(_maxSlotCount, _countryItemUiList);

        int countryDbDataListCount = _countryDbDataList.Count;
        int displaySlotStartIndex = _maxSlotCount * _curPageIndex;
        int displaySlotEndIndex = displaySlotStartIndex + _maxSlotCount;

        // Example: with 16 countries on page 2, the start is 14 and the end of 21 is clamped to
        // 16, so slots 0 and 1 show countries 14 and 15.
        if (displaySlotEndIndex >= _countryDbDataList.Count)
        {
            displaySlotEndIndex = _countryDbDataList.Count;
        }

        int uiIndex = 0;
        for (int i = displaySlotStartIndex; i < displaySlotEndIndex; i++)
        {
            // Each slot gets this controller as its owner, so its confirm callback reaches
            // HandleSelectCountry.
            IUiInitData countryListItemUiInitData = new CountryListItemUiInitData(this);

            var go = _countryItemUiList[uiIndex];
            var countryListItemUiCtrl = go.GetComponent<CountryListItemUiCtrl>();
            countryListItemUiCtrl.Init(countryListItemUiInitData);
            if (i < countryDbDataListCount)
            {
                countryListItemUiCtrl.UpdateUi(countryListItemUiDataList[i]);
            }
            else
            {
                countryListItemUiCtrl.Deactivate();
            }
            uiIndex++;
        }

        // Slots past the last shown country are hidden. In the 16-country example, slots 2 to 6
        // are deactivated.
        while (uiIndex < _maxSlotCount)
        {
            var go = _countryItemUiList[uiIndex];
            var countryListItemUiCtrl = go.GetComponent<CountryListItemUiCtrl>();
            countryListItemUiCtrl.Deactivate();
            uiIndex++;
        }

        //ページ情報更新
        _maxPageIndex = (int)System.Math.Ceiling((double)countryDbDataListCount / (double)_maxSlotCount) - 1;
        // With 16 countries the line above gives ceiling(16/7) - 1 = 2. The caption receives the
        // 1-based current page and page count, which are 3 and 3 on the last page.
        _pageLb.text = CapDbMgr.GetCap("string_slash_string", _curPageIndex + 1, _maxPageIndex + 1);
    }
    #endregion UPDATE

    #region ACTION

    public void HandleClickPrevPageBt()
    {
        int prevPageIndex = _curPageIndex - 1;
        // Clamped at 0, so pressing this on the first page redraws the same page.
        if (prevPageIndex < 0)
        {
            prevPageIndex = 0;
        }
        _curPageIndex = prevPageIndex;
        UpdateUi();
    }

    public void HandleClickNextPageBt()
    {
        int nextPageIndex = _curPageIndex + 1;
        // Clamped at _maxPageIndex from the last UpdateUi, so pressing this on the last page
        // redraws the same page.
        if (nextPageIndex > _maxPageIndex)
        {
            nextPageIndex = _maxPageIndex;
        }
        _curPageIndex = nextPageIndex;
        UpdateUi();
    }

    public void HandleSelectCountry(string countryCode)
    {
        var reqSelectCountryEventArgs = new ClCvEventMgr.ReqSelectCountryEventArgs(countryCode);
        // In character selection the callback receives the request args directly and no server
        // request is sent. Otherwise the callback becomes the handler for the server's response.
        if (_uiData._isCharSelect)
        {
            _uiData._successCbWithArgs(reqSelectCountryEventArgs);
        }
        else
        {
            ClCvEventMgr.SendReqSelectCountryEvent(reqSelectCountryEventArgs, _uiData._successCbWithArgs);
        }
        // The screen deactivates right away, without waiting for the server response.
        Deactivate();
    }
    #endregion ACTION

    #region RESET
    public override void Deactivate()
    {
        base.Deactivate();
    }
    protected override void HandleEscapeKeyEvent()
    {
        base.HandleEscapeKeyEvent();
    }
    #endregion RESET
}

public class WorldServerSelectCountryUiData : IUiData
{

    /// <summary>
    /// Called with request args in character selection mode and with the server's response args
    /// otherwise, so each callback must match the mode it is given with.
    /// </summary>
    public EventHandlerWithArgs _successCbWithArgs;
    public bool _isCharSelect;
    public CharSelectSceneUiData _charSelectSceneUiData;

    public WorldServerSelectCountryUiData(EventHandlerWithArgs successCbWithArgs = null, bool isCharSelect = false, CharSelectSceneUiData charSelectSceneUiData = null)
    {
        _charSelectSceneUiData = charSelectSceneUiData;
        _successCbWithArgs = successCbWithArgs;
        _isCharSelect = isCharSelect;
    }
}
