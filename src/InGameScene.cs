using System.Collections.Generic;

/// <summary>
/// The parts of a running mission that the mission and its battles share: its level, data, drop level, slot
/// mode, the last spin's reward and the stranger met in it.
/// </summary>
public class InGameScene : Scene
{
	public SlotMachControlType _slotMachControlType = SlotMachControlType.Manual;
	public MissionRewardData _missionRewardData = new MissionRewardData();
	public MissionLvMgr _missionLvMgr = new MissionLvMgr();
	public MissionDataCl _missionDataCl = new MissionDataCl();
	public MissionDropItemLvMgr _missionDropItemLvMgr = new MissionDropItemLvMgr();
	public SmModeMgr _smModeMgr = new SmModeMgr();

	// The stranger met in the running mission, null none.
	public Entity.FriendInfo _friendInfo { get; private set; }

	public InGameScene(ClientLogic clientLogic) : base(clientLogic, SceneId.InGameScene)
	{
	}

	public override void InitHandler()
	{
		base.InitHandler();
		ClCvEventMgr.HandleReqUpdateAreaDataEvent = HandleReqUpdateAreaDataEvent;
		ClCvEventMgr.HandleReqActivateAutoControlEvent = HandleReqActivateAutoControlEvent;
	}

	// Auto play on or off, kept for the next machines when asked; the machine hears its control type.
	void HandleReqActivateAutoControlEvent(System.EventArgs eventArgs)
	{
		ClCvEventMgr.ReqActivateAutoControlEventArgs args = eventArgs as ClCvEventMgr.ReqActivateAutoControlEventArgs;
		_slotMachControlType = args._isActive ? SlotMachControlType.Auto : SlotMachControlType.Manual;
		if (args._isSave)
		{
			SaveMgr.SaveAutoMode(_slotMachControlType);
		}
		ClCvEventMgr.SendResActivateAutoControlEvent(new ClCvEventMgr.ResActivateAutoControlEventArgs(_slotMachControlType, args._isMsg));
	}

	// The area's progress from the server, before its stages show.
	void HandleReqUpdateAreaDataEvent(System.EventArgs eventArgs)
	{
		ClCvEventMgr.ReqUpdateAreaDataEventArgs args = eventArgs as ClCvEventMgr.ReqUpdateAreaDataEventArgs;
		ClientResource.Post(ClientResource.GetUri("/players/{0}/areas/{1}", _clientLogic._accountClData._playerId, args._aradDbId), null, (res) =>
		{
			Entity.AreaStatus area = JsonFx.Json.JsonReader.Deserialize<Entity.AreaStatus>(res.recvString);
			_clientLogic._worldData.UpdateAreas(new List<Entity.AreaStatus> { area });
			ClCvEventMgr.SendResUpdateAreaDataEvent(null);
		});
	}

	// A spin's conquest value counts toward the clear.
	public void ApplyMissionRewardData(MissionRewardData missionRewardData)
	{
		_missionDataCl.AddConquestValue(missionRewardData._conquestValue);
	}

	// The result is worked out from the mission's loot as it stands; nothing is held back until then.
	public void ApplyMissionRewardDataNew(MissionAcquiredItemData missionAcquiredItemData)
	{
	}

	/// <summary>
	/// Keeps the running mission on the device (SaveMgr), to take it up again after a restart.
	/// </summary>
	public void SaveMission()
	{
		MissionScene missionScene = _clientLogic.GetScene(SceneId.MissionScene) as MissionScene;
		if(missionScene == null) {
			return;
		}
		InGameSaveData saveData = new InGameSaveData();
		MissionAcquiredItemData acquired = missionScene._missionAcquiredItemData;
		saveData._missionId = missionScene.GetMissionId();
		saveData._missionLv = _missionLvMgr.GetMissionLv();
		saveData._conquestValue = _missionDataCl.GetCurConquestValue(saveData._missionLv);
		saveData._accSpinCount = missionScene._spinCountMgr.GetAccSpinCount();
		saveData._smModeType = _smModeMgr.GetSmModeType();
		saveData._coin = (long)acquired.GetCoin();
		saveData._kaizinCardIdList = new List<int>();
		acquired.GetKaizinCardIdList(saveData._kaizinCardIdList);
		saveData._partsCardIdList = new List<int>();
		acquired.GetPartsCardIdList(saveData._partsCardIdList);
		saveData._dnaCodeDbIdList = new List<int>();
		foreach(KeyValuePair<int, int> pair in acquired._dnaCodeCountDic) {
			for(int i = 0; i < pair.Value; i++) {
				saveData._dnaCodeDbIdList.Add(pair.Key);
			}
		}
		saveData._cmResultCoin = _missionRewardData._cmResultCoin;
		saveData._cmPaneltyCoin = _missionRewardData._cmPaneltyCoin;
		saveData._isMaximumMode = missionScene._isMaximumMode;
		saveData._maximumModeComboCount = missionScene._maximumModeComboCount;
		saveData._maximumModeSlotPatternIdList = new List<int>(missionScene._maximumModeSlotPatternIdList);
		saveData._maximumModeCoin = (long)missionScene._maximumModeAcquiredItemData._coin;
		saveData._maximumModeKaizinCardDbIdList = new List<int>();
		foreach(CardDataCv cardDataCv in missionScene._maximumModeAcquiredItemData._kaizinCardIdList) {
			saveData._maximumModeKaizinCardDbIdList.Add((int)cardDataCv._id);
		}
		saveData._maximumModePartsCardDbIdList = new List<int>();
		foreach(CardDataCv cardDataCv in missionScene._maximumModeAcquiredItemData._partsCardIdList) {
			saveData._maximumModePartsCardDbIdList.Add((int)cardDataCv._id);
		}
		SaveMgr.SaveMissionSaveData(saveData);
	}

	// The ACD battle that a danger pattern started: its pattern and enemies, kept with the mission.
	public int _savedAcdBattleCmSlotPatternDbId { get; private set; }
	public List<BattleKaizinCardData> _savedAcdBattleOpponentList { get; private set; }

	public void SaveAcdBattle(int cmSlotPatternDbId, List<BattleKaizinCardData> opponentKaizinCardList)
	{
		_savedAcdBattleCmSlotPatternDbId = cmSlotPatternDbId;
		_savedAcdBattleOpponentList = new List<BattleKaizinCardData>(opponentKaizinCardList);
	}

	public void ClearSavedAcdBattle()
	{
		_savedAcdBattleCmSlotPatternDbId = 0;
		_savedAcdBattleOpponentList = null;
	}

	public void UpdateFriendInfo(Entity.FriendInfo friendInfo)
	{
		_friendInfo = friendInfo;
	}
}
