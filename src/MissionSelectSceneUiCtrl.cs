using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The mission-select scene: the areas, then the stages of an area, then the missions of a stage, from the
/// mission table; a mission shows its modes (each open once the one before is cleared) with the energy it
/// takes, and the mode picked enters the mission.
/// </summary>
public class MissionSelectSceneUiCtrl : SceneUiCtrl
{
	public UILabel _titleLb = null;
	public UILabel _energyLb = null;
	public PrefabLoader _itemListPl = null;
	public GameObject _modeGo = null;
	public UILabel[] _modeLbs = null;
	public GameObject[] _modeBts = null;

	private UiId _curListUiId = UiId.AreaSelectUi;
	private int _areaId = -1;
	private int _stageId = -1;
	private int _missionId = -1;

	private void Awake()
	{
		AwakeUi(UiId.MissionSelectSceneUi);
	}

	// Opens on the areas, or on the missions of a stage (MissionSelectSceneUiData's id, from a mission's result)
	public override void ActivateAndUpdateAfterMove(IUiData uiData)
	{
		base.ActivateAndUpdateAfterMove(uiData);

		MissionSelectSceneUiData sceneUiData = uiData as MissionSelectSceneUiData;
		if (sceneUiData != null && sceneUiData._initChildUiId == UiId.MissionSelectUi && sceneUiData._id > 0)
		{
			_stageId = sceneUiData._id;
			_areaId = MissionDbMgr.GetAreaDbId(_stageId * 1000);
			ShowList(UiId.MissionSelectUi);
		}
		else
		{
			ShowList(UiId.AreaSelectUi);
		}
	}

	void ShowList(UiId listUiId)
	{
		_curListUiId = listUiId;
		_missionId = -1;
		NGUITools.SetActive(_modeGo, false);
		ClientLogicCtrl clCtrl = ClCvCommonInterface.Instance._clCtrl;
		_energyLb.text = CapDbMgr.GetCap("mission_energy", clCtrl.GetCurEnergy(), clCtrl.GetMaxEnergy());

		// The ids of the list, in the table's order, each once
		List<int> ids = new List<int>();
		foreach (MissionDbData missionDbData in MissionDbMgr.Instance.GetMissionDbDataList())
		{
			int id = missionDbData.id;
			if (listUiId == UiId.AreaSelectUi)
			{
				id = MissionDbMgr.GetAreaDbId(missionDbData.id);
			}
			else if (listUiId == UiId.StageSelectUi)
			{
				if (MissionDbMgr.GetAreaDbId(missionDbData.id) != _areaId)
				{
					continue;
				}
				id = MissionDbMgr.GetStageDbId(missionDbData.id);
			}
			else if (MissionDbMgr.GetStageDbId(missionDbData.id) != _stageId)
			{
				continue;
			}
			if (!ids.Contains(id))
			{
				ids.Add(id);
			}
		}

		List<GameObject> goList = new List<GameObject>();
		_itemListPl.GetGoList(ids.Count, goList);
		for (int i = 0; i < ids.Count; i++)
		{
			string name;
			if (listUiId == UiId.AreaSelectUi)
			{
				_titleLb.text = CapDbMgr.GetCap("mission_area_select");
				goList[i].name = "Area" + ids[i];
				name = CapDbMgr.GetCap("mission_area_name", ids[i]);
			}
			else if (listUiId == UiId.StageSelectUi)
			{
				_titleLb.text = CapDbMgr.GetCap("mission_area_name", _areaId);
				goList[i].name = "Stage" + ids[i];
				name = CapDbMgr.GetCap("mission_stage_name", ids[i] % 1000);
			}
			else
			{
				_titleLb.text = CapDbMgr.GetCap("mission_stage_name", _stageId % 1000);
				goList[i].name = "Mission" + ids[i];
				name = CapDbMgr.GetCap("mission_name", ids[i] % 1000, clCtrl.GetReqEnergy(ids[i], 0));
			}
			goList[i].GetComponent<MissionSelectItemUiCtrl>().UpdateUi(this, ids[i], name);
		}
	}

	public void HandleClickItem(int id)
	{
		ClientViewConst._soundMgrCtrl.OneShotPlay("system_button");
		if (_curListUiId == UiId.AreaSelectUi)
		{
			_areaId = id;
			ShowList(UiId.StageSelectUi);
		}
		else if (_curListUiId == UiId.StageSelectUi)
		{
			_stageId = id;
			ShowList(UiId.MissionSelectUi);
		}
		else
		{
			ShowModes(id);
		}
	}

	// The modes of the mission: mode i is open once mode i-1 is cleared
	void ShowModes(int missionId)
	{
		_missionId = missionId;
		NGUITools.SetActive(_modeGo, true);
		ClientLogicCtrl clCtrl = ClCvCommonInterface.Instance._clCtrl;
		for (int lv = 0; lv < _modeBts.Length; lv++)
		{
			bool isOpen = lv == 0 || clCtrl.IsMissionLvCleared(missionId, lv - 1);
			_modeLbs[lv].text = CapDbMgr.GetCap(isOpen ? "mission_mode_open" : "mission_mode_locked", CapDbMgr.GetCap("mission_mode_" + lv), clCtrl.GetReqEnergy(missionId, lv));
			_modeBts[lv].GetComponent<Collider>().enabled = isOpen;
		}
	}

	public void HandleClickModeBt0() { EnterMission(0); }
	public void HandleClickModeBt1() { EnterMission(1); }
	public void HandleClickModeBt2() { EnterMission(2); }

	void EnterMission(int missionLv)
	{
		if (_missionId < 0 || !_modeBts[missionLv].GetComponent<Collider>().enabled)
		{
			return;
		}
		ClientViewConst._soundMgrCtrl.OneShotPlay("system_button");
		ClCvEventMgr.SendReqEnterMissionEvent(new ClCvEventMgr.ReqEnterMissionEventArgs(_missionId, missionLv), HandleResEnterMissionEvent);
	}

	void HandleResEnterMissionEvent(System.EventArgs eventArgs)
	{
		ClCvEventMgr.ResEnterMissionEventArgs args = eventArgs as ClCvEventMgr.ResEnterMissionEventArgs;
		if (args._enterMissionType == EnterMissionResultType.Done)
		{
			CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.MissionUi, new MissionUiData(args._missionId, UiId.MissionSelectSceneUi, BattleResultType.InvalidResultType, 0, false)));
		}
		else
		{
			ClientViewFunc.ActivateQueuedSimpleMsgPopUpUi(CapDbMgr.GetCap(args._enterMissionType == EnterMissionResultType.ExceedMaxEnergy ? "mission_exceed_max_energy" : "mission_not_enough_energy"));
		}
	}

	// Back: from the missions to the stages, from the stages to the areas
	public void HandleClickBackBt()
	{
		if (_curListUiId == UiId.MissionSelectUi)
		{
			ShowList(UiId.StageSelectUi);
		}
		else if (_curListUiId == UiId.StageSelectUi)
		{
			ShowList(UiId.AreaSelectUi);
		}
	}
}
