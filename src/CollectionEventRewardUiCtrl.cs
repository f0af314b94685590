/*
 * Shows the collection event reward pop-up. The point count always goes into the count label. The
 * icon, name and description come from the currently active Collect-type live event. It then plays
 * the "show_parts_card" effect, with this pop-up's own object placed in the effect's "GET_01"
 * slot.
 */
using Entity;
using UnityEngine;

public class CollectionEventRewardUiCtrl : PopUpUiCtrl
{
    public UILabel _NameLb;
    public UITexture _IconTx;
    public UILabel _CountLb;
    public UILabel _DescLb;

    void Awake()
    {
        AwakeUi(UiId.PopUpUi_CollectionEventReward);
    }

    public override void Init()
    {
        base.Init();
    }

    public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
    {
        base.ActivateAndUpdateUi(uiData, deactivateCb);

        var collectionEventItemRewardUiData = uiData as CollectionEventItemRewardUiData;
        UpdateUi(collectionEventItemRewardUiData);

        _sfxContainer = SfxManager.instance.LoadSfxBySfxId("show_parts_card");
        // This pop-up's own game object is placed into the effect's "GET_01" slot.
        _sfxContainer.SetGameObjectSlot("GET_01", gameObject);
    }

    public void UpdateUi(CollectionEventItemRewardUiData uiData)
    {
        // The count is written before the event lookup, so it is shown even when no event is
        // found.
        _CountLb.text = uiData._collectionEventPoint.ToString();

        LiveEventScrap liveEvent = ClCvCommonInterface.Instance._clCtrl._clientLogic._liveEventMgr.GetEventByEventType((int)LiveEventType.Collect);
        // With no Collect event running, the icon, name and description keep whatever they showed
        // last time.
        if (liveEvent != null)
        {
            LiveEventDbData liveEventData = LiveEventDbMgr.Instance.GetLiveEventDbData(liveEvent.resId);

            SpriteLoader.LoadSprite(_IconTx, liveEventData.iconSpPath);
            _NameLb.text = CapDbMgr.GetCap(liveEventData.nameCapId);
            _DescLb.text = CapDbMgr.GetCap(liveEventData.descCapId);
        }
    }

    public override void Deactivate()
    {
        base.Deactivate();
    }

    void SfxDestroyCb(SfxContainer cont, SfxEventType eventType, string slotName)
    {
        Deactivate();
    }
}
