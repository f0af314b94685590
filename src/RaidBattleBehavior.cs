/*
 * Abstract base for the ways a raid battle is reached, holding the scene reference that subclasses
 * read and write. The scene picks one subclass and calls UpdateHandler to bind its retreat
 * handling. It then calls SendResEnterRaidBattle once the battle has been set up, and forwards
 * battle result requests to HandleReqBattleResultEvent.
 */
using System.Collections.Generic;
using UnityEngine;
using JsonFx.Json;

public abstract class RaidBattleBehavior
{
    //-------------
    //--
    // 構築/破棄
    //--
    //-------------
    //============================================================
    public RaidBattleBehavior( RaidBattleScene raidBattleScene )
    {
        // The scene passes itself in, so behaviour and scene refer to each other.
        _raidBattleScene = raidBattleScene;
    }
    //-------------
    //--変数宣言
    //-------------
    protected RaidBattleScene _raidBattleScene;


    //--------------------------
    //--
    // ハンドラ
    //--
    //--------------------------
    //============================================================
    public abstract void UpdateHandler();



    //--------------------------
    //--
    // Send
    //--
    //--------------------------
    //============================================================
    public abstract void SendResEnterRaidBattle
    (
        BattleKaizinCardDeckData                userDeckData,
        BattleKaizinCardDeckData                opponentDeckData,
        List<ActionCvData>                      buffActionCvDataList,
        int                                     raidBattleDbId,
        float                                   allOutAttackValue,
        bool                                    receivedRaidPush
    );

    public abstract void HandleReqBattleResultEvent( System.EventArgs eventArgs );
}
