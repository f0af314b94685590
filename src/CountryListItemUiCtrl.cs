/*
 * Draws one row of the paged country list: the country's English name and flag sprite. A click
 * opens a confirmation popup whose confirm callback hands the country id back to the owning
 * WorldServerSelectCountryUiCtrl. The owner passes itself in through CountryListItemUiInitData in
 * Init, which must run before the click path is used.
 */
using UnityEngine;

public class CountryListItemUiCtrl : UiCtrl
{
    #region ITEM

    public UISprite _CountrySp;

    public UILabel _CountryName;

    private CountryListItemUiData _uiData;
    private CountryListItemUiInitData _countryListItemUiInitData;

    #endregion ITEM

    #region ACTIVATE

    public override void Init(IUiInitData initData = null)
    {
        base.Init(initData);
        // This holds null unless Init receives a CountryListItemUiInitData, and the popup's
        // confirm callback dereferences it.
        _countryListItemUiInitData = initData as CountryListItemUiInitData;
    }

    public void UpdateUi(CountryListItemUiData uiData)
    {
        // Activating here means any row that receives data becomes visible again after an earlier
        // Deactivate.
        Activate();

        _uiData = uiData;

        _CountryName.text = _uiData._countryDbData.nameEn;
        _CountrySp.spriteName = _uiData._countryDbData.spName;
    }
    #endregion ACTIVATE

    #region ACTION

    public void HandleClickCountryItem()
    {
        var selectCountryPopUpUiData =
            new SelectCountryPopUpUiData(_uiData._countryDbData, () => {
                // The country id is passed as HandleSelectCountry's countryCode string.
                _countryListItemUiInitData._worldServerSelectCountryUiCtrl.HandleSelectCountry(_uiData._countryDbData.id);
            });
        CvEventMgr.SendActivatePopUpEvent(new CvEventMgr.ActivatePopUpEventArgs(selectCountryPopUpUiData));
    }
    #endregion ACTION
}

public class CountryListItemUiInitData : IUiInitData
{
    public WorldServerSelectCountryUiCtrl _worldServerSelectCountryUiCtrl;

    public CountryListItemUiInitData(WorldServerSelectCountryUiCtrl worldServerSelectCountryUiCtrl)
    {
        _worldServerSelectCountryUiCtrl = worldServerSelectCountryUiCtrl;
    }
}

public class CountryListItemUiData : IUiData
{
    public CountryDbData _countryDbData;

    public CountryListItemUiData(CountryDbData countryDbData)
    {
        _countryDbData = countryDbData;
        
    }
}
