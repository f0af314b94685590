/*
 * Serves the world server scene's two client requests, server migration and country selection.
 * Each one posts its parameters to a per-player server endpoint and raises the matching response
 * event with the deserialized JSON result. InitHandler must run for requests to reach these
 * methods, because it installs them on ClCvEventMgr. Both calls build their URI from the player id
 * held in client logic.
 */
using System;
using UnityEngine;

public class WorldServerScene : Scene
{
    public WorldServerScene(ClientLogic clientLogic) : base(clientLogic, SceneId.WorldServerScene) { }

    public override void Init()
    { 
        base.Init();
    }

    public override void InitHandler()
    {
        base.InitHandler();
        // Assignment replaces any handler installed earlier, so whichever code assigns last owns
        // these requests.
        ClCvEventMgr.HandleReqStartWorldServerMigrationEvent = HandleReqStartWorldServerMigrationEvent;
        ClCvEventMgr.HandleReqSelectCountryEvent = HandleReqSelectCountryEvent;
    }

    private void HandleReqStartWorldServerMigrationEvent(EventArgs eventArgs)
    {
        var migrationEventArgs = eventArgs as ClCvEventMgr.ReqStartWorldServerMigrationEventArgs;
        // Each request field is assigned onto the migration parameter before the post.
        var param = new Entity.StartServerMigrationParam();
        param.accountName = migrationEventArgs._accountName;
        param.password = migrationEventArgs._password;
        param.playerName = migrationEventArgs._leaderName;
        param.forced = migrationEventArgs._forced;

        ClientResource.Post((ClientResource.GetUri("/players/{0}/startServerMigration", _clientLogic._accountClData._playerId)), param, (res) => 
        {
            // The lambda runs when the post completes, and only then is the response event raised.
            var result = JsonFx.Json.JsonReader.Deserialize<Entity.ServerMigrationResult>(res.recvString);
            ClCvEventMgr.SendResStartWorldServerMigrationEvent(new ClCvEventMgr.ResStartWorldServerMigrationEventArgs(result));
        });
    }

    private void HandleReqSelectCountryEvent(EventArgs eventArgs)
    {
        var countrySelectEventArgs = eventArgs as ClCvEventMgr.ReqSelectCountryEventArgs;

        var param = new Entity.SetCountryCodeParam();
        param.countryCode = countrySelectEventArgs._countryCode;

        ClientResource.Post((ClientResource.GetUri("/players/{0}/setCountryCode", _clientLogic._accountClData._playerId)), param, (res) =>
        {
            var result = JsonFx.Json.JsonReader.Deserialize<Entity.SetCountryCodeResult>(res.recvString);
            ClCvEventMgr.SendResSelectCountryEvent(new ClCvEventMgr.ResSelectCountryEventArgs(result));
        });
    }

}
