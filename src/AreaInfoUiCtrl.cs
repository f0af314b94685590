/*
 * Shows one swipeable area card: the name, description and icon from the area's DB record, a
 * cleared mark, a lock overlay and one portrait per hero slot, with progress read from the client
 * controller. The list controller supplies the card through ActivateAndUpdateUi, which stores the
 * record in _areaDbData before drawing. The lock and portrait helpers read that field rather than
 * the UpdateUi argument. A click on an unlocked card first asks for fresh area data and opens the
 * stage select screen only when that request calls back. Drag and press input are dropped while a
 * scene event is waiting on a UI command.
 */
using UnityEngine;

public class AreaInfoUiCtrl : HorizontalSwipingUiCtrl
{
    #region ITEM

    public AreaInfoUiListCtrl _areaInfoUiListCtrl;

    public UILabel _areaNameLb;
    public UILabel _areaDescLb;
    public UITexture _areaIconTx;
    public GameObject _lockUi;
    public UISprite _clearSp;
    public GameObject[] _heroPortraitUiList;
    /// <summary>
    /// Record for the area this card shows. It is set in ActivateAndUpdateUi and read by
    /// UpdateLockIcon, UpdateHeroPortrait and HandleClick, so it must be set before any of them
    /// run.
    /// </summary>
    private AreaDbData _areaDbData;

    #endregion ITEM

    #region ACTIVATE

    public override void Init(IUiInitData initData = null)
    {
        base.Init(initData);
    }

    public override void Reset()
    {
        base.Reset();
    }

    public void ActivateAndUpdateUi(AreaInfoUiListCtrl areaInfoUiListCtrl, int index, AreaDbData areaDbData)
    {
        Activate();
        // The same list controller goes into both the base swipe field and the typed field, so
        // base swipe handling and this class share one owner.
        _horizontalSwipingUiListCtrl = areaInfoUiListCtrl;
        _areaInfoUiListCtrl = areaInfoUiListCtrl;
        _uiIndex = index;
        _areaDbData = areaDbData;
        UpdateUi(_areaDbData);
    }
    #endregion ACTIVATE

    #region UPDATE

    public void UpdateUi(AreaDbData areaDbData)
    {
        _areaNameLb.text = CapDbMgr.GetCap(areaDbData.nameCapId);
        _areaDescLb.text = CapDbMgr.GetCap(areaDbData.descCapId);
        SpriteLoader.LoadSprite(_areaIconTx, areaDbData.iconPath);
        bool clear = ClCvCommonInterface.Instance._clCtrl.IsAreaCleared(areaDbData.id);
        if (clear == true)
        {
            // A cleared area shows the clear sprite and gets the cleared icon tint from the client
            // colour settings.
            NGUITools.SetActive(_clearSp.gameObject, true);
            _areaIconTx.color = ClientViewConst._colorSetting._areaClearedIconColor;
        }
        else
        {
            NGUITools.SetActive(_clearSp.gameObject, false);
        }
        // Both helpers read the _areaDbData field, not the areaDbData argument, so the argument
        // has to be the same record that is stored there.
        UpdateLockIcon();
        UpdateHeroPortrait();
    }

    private void UpdateLockIcon()
    {
        // The lock depends on the previous area. For example, if area 2's previous record is area
        // 1, card 2 shows the lock until area 1 is cleared. An area with no previous record is
        // drawn without a lock.
        AreaDbData prevAreaDbData = AreaDbMgr.Instance.GetPrevAreaDbData(_areaDbData.id);
        if (prevAreaDbData != null)
        {
            bool isDisplayLockIcon = false;
            bool isPrevAreaCleared = ClCvCommonInterface.Instance._clCtrl.IsAreaCleared(prevAreaDbData.id);
            if (isPrevAreaCleared == false)
            {
                isDisplayLockIcon = true;
            }
            if (_lockUi != null)
            {
                NGUITools.SetActive(_lockUi, isDisplayLockIcon);
            }
        }
        else
        {
            NGUITools.SetActive(_lockUi, false);
        }
    }

    private void UpdateHeroPortrait()
    {
        // Saved progress for this area. When the client has none it is null, and every portrait
        // then gets HeroClearState.Hidden.
        var areaData = ClCvCommonInterface.Instance._clCtrl.GetAreaData(_areaDbData.id);

        for (int i = 0; i < _heroPortraitUiList.Length; i++)
        {
            var heroClearState = HeroClearState.Hidden;
            if (areaData != null)
            {
                // Portrait slot i reads entry i of the saved hero list, so that list must hold at
                // least as many entries as _heroPortraitUiList.
                heroClearState = (HeroClearState)areaData._svData.heroes[i];
            }
            var go = _heroPortraitUiList[i];
            var heroPortraitUiCtrl = go.GetComponent<HeroPortraitUiCtrl>();
            heroPortraitUiCtrl.UpdateUi(_areaDbData.id, i, heroClearState);
        }
    }
    #endregion UPDATE

    #region ACTION

    public override void HandleClick()
    {
        // While the lock overlay is visible the card ignores clicks, so a locked area cannot open
        // its stages.
        if (_lockUi.activeInHierarchy == true)
        {
            return;
        }

        //情報の更新後にMissionSelectChildUiを表示する
        ClCvEventMgr.SendReqUpdateAreaDataEvent(new ClCvEventMgr.ReqUpdateAreaDataEventArgs(_areaDbData.id), (eventArgs) =>
        {
            // The callback does not read eventArgs; the stage screen is built only from this
            // card's area id.
            var stageSelectUiData = new StageSelectUiData(_areaDbData.id);

            CvEventMgr.SendMoveMissionSelectChildUiEvent(new CvEventMgr.MoveMissionSelectChildUiEventArgs(UiId.StageSelectUi, stageSelectUiData));
            ClientViewConst._soundMgrCtrl.PlayEffectSound("window_change");
        });

    }
    #endregion ACTION

    #region CALLBACK
    protected override void OnDrag(Vector2 delta)
    {
        var sceneEventUiCtrl = GetSceneEventUiCtrl();
        if (sceneEventUiCtrl.IsDoingSceneEvent(false) == true &&
            sceneEventUiCtrl._cmdExecuteUiCtrl._isWaitCmdEndCondition_UiIndicate == true)
        {// idle or debugかつUIコマンド中はnoop
            return;
        }

        base.OnDrag(delta);
    }

    protected override void OnPress(bool isDown)
    {
        var sceneEventUiCtrl = GetSceneEventUiCtrl();
        // This uses the same guard as OnDrag. Changing one guard without the other would let press
        // or drag alone reach the base swipe handling while a command waits.
        if (sceneEventUiCtrl.IsDoingSceneEvent(false) == true &&
            sceneEventUiCtrl._cmdExecuteUiCtrl._isWaitCmdEndCondition_UiIndicate == true)
        {// idle or debugかつUIコマンド中はnoop
            return;
        }

        base.OnPress(isDown);
    }
    #endregion CALLBACK
}
