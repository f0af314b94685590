/*
 * Plays a slot-pattern effect named by the pop-up data. For the ThreeDanger pattern it fills the
 * effect's "hero" slot with the enemy's battle illustration and its "font" slot with a
 * country-specific name image. The pop-up closes when the effect is destroyed, but only while
 * effects are switched on.
 */
using UnityEngine;

public class CmPatternSfxUiCtrl : PopUpUiCtrl
{
    CmPatternSfxUiData _uiData;

    void Awake()
    {
        AwakeUi(UiId.PopUpUi_CmPatternSfx);
    }

    public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
    {
        base.ActivateAndUpdateUi(uiData, deactivateCb);

        _uiData = uiData as CmPatternSfxUiData;

        // SfxDestroyCb is registered here, so the effect's destroy event is what closes this
        // pop-up.
        _sfxContainer = SfxManager.instance.LoadSfxBySfxId(_uiData._sfxName, SfxDestroyCb);
        // ThreeDanger data is expected to be a RaidEnemySfxUiData, whose constructor always sets
        // this pattern; the enemy id comes from it.
        if(_uiData._cmSlotPattern == CmSlotPattern.ThreeDanger)
        {
            RaidEnemySfxUiData raidEnemySfxUiData = _uiData as RaidEnemySfxUiData;
            EnemyDbData enemyDbData = EnemyDbMgr.Instance.GetEnemyDbData(raidEnemySfxUiData._enemyDbId);

            Texture2D tx = RbResources.Instance.Load(enemyDbData.illustBattlePath, typeof(Texture2D)) as Texture2D;
            Material mtr = ClientCommonFunc.CreateTransparentColoresMaterial(tx);
            _sfxContainer.SetResourceSlot("hero", mtr);

            // The name image path is the enemy's base path plus the postfix for the configured
            // country.
            string enemyName = enemyDbData.nameSpPath + ResPostFixDbMgr.GetPostFix(ClientViewConst._setupData._country);
            Texture2D fontTx = RbResources.Instance.Load(enemyName, typeof(Texture2D)) as Texture2D;
            Material fontMtr = ClientCommonFunc.CreateTransparentColoresMaterial(fontTx);
            _sfxContainer.SetResourceSlot("font", fontMtr);
        }
    }

    public override void Deactivate()
    {
        base.Deactivate();
    }

    void SfxDestroyCb(SfxContainer cont, SfxEventType eventType, string slotName)
    {
        if (eventType == SfxEventType.Destroy)
        {
            // With effects off, the destroy event neither closes the pop-up nor unloads unused
            // assets.
            if (ClientViewConst._setupData._sfxOn)
            {
                Deactivate();
                RbResources.Instance.UnloadUnusedAssets();
            }
        }
    }
}
