/*
 * Shows the level-up pop-up. It sets the new level on a digit board and loads the leader portrait,
 * kaizin type sprite and agit icon. It compares old and new cost, maximum energy and friend limits
 * from the level table for the previous and new level.
 */
using UnityEngine;

public class LvUpUiCtrl : PopUpUiCtrl
{
    public SfxDigitBoard _lvSdb;
    public UITexture _agitTx;
    public UITexture _leaderTx;
    public UISprite _kaizinTypeSp;

    public UILabel _oldBcLb;
    public UILabel _newBcLb;
    public UILabel _oldEnergyLb;
    public UILabel _newEnergyLb;
    public UILabel _oldFriendLb;
    public UILabel _newFriendLb;

    LvUpPopUpUiData _uiData;

    void Awake()
    {
        AwakeUi(UiId.PopUpUi_LvUp);

        // Winding mode is turned off once at wake, before any SetNumber call.
        _lvSdb.windingMode = false;
    }

    public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb)
    {        
        base.ActivateAndUpdateUi(uiData, deactivateCb);

        _uiData = uiData as LvUpPopUpUiData;

        UpdateUi();
    }

    public void UpdateUi()
    {        
        // The previous level is always one below the new one; a new level of 10 compares against
        // level 9.
        int oldLv = _uiData._newLv - 1;
        _lvSdb.SetNumber(_uiData._newLv);

        var leaderData = LeaderDbMgr.Instance.GetLeaderDbData(_uiData._leaderId);
        var kaizinTypeData = KaizinTypeDbMgr.Instance.GetKaizinTypeDataDb(leaderData.kaizinTypeId);
        // The costume lookup needs both the costume id and the leader id.
        var costumeDataDb = CostumeDbMgr.Instance.GetCostumeDbData(_uiData._costumeDbId, _uiData._leaderId);
        var agitDataDb = AgitDbMgr.Instance.GetAgitDataDb(_uiData._agitId);

        _kaizinTypeSp.spriteName = kaizinTypeData.charSelImageSpName;
        SpriteLoader.LoadSprite(_leaderTx, costumeDataDb.portraitPath);
        SpriteLoader.LoadSprite(_agitTx, agitDataDb.iconPath);

        LevelDataDb oldLevelData = LevelDbMgr.Instance.GetLevelDataDbByLv(oldLv);
        LevelDataDb newLevelData = LevelDbMgr.Instance.GetLevelDataDbByLv(_uiData._newLv);

        // Any energy above the table value is carried into the old figure; e.g. max 120, new table
        // 100, old table 90 gives diff 20 and shows 110 to 120.
        int diff = _uiData._maxEnergy - newLevelData.maxEnergy;
        int oldMaxEnergy = oldLevelData.maxEnergy + diff;
        
        _oldEnergyLb.text = oldMaxEnergy.ToString();
        _newEnergyLb.text = _uiData._maxEnergy.ToString();
        // Cost and friend limits come straight from the level table with no adjustment.
        _oldBcLb.text = oldLevelData.cost.ToString();
        _newBcLb.text = newLevelData.cost.ToString();
        _oldFriendLb.text = oldLevelData.maxFriends.ToString();
        _newFriendLb.text = newLevelData.maxFriends.ToString();
    }

    public override void Deactivate()
    {
        base.Deactivate();
    }
}
