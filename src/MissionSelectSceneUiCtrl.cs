using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The mission-select scene: the areas' tiles (AreaInfoUiListCtrl), then the stages of an area, then the missions
/// of a stage (MissionListItemUiCtrl), from the mission table; a mission opens the mode select, whose pick enters it.
/// </summary>
public class MissionSelectSceneUiCtrl : SceneUiCtrl
{
	public UILabel _titleLb = null;
	public UILabel _energyLb = null;
	public AreaInfoUiListCtrl _areaInfoUiListCtrl = null;
	public PrefabLoader _stageListPl = null;
	public PrefabLoader _missionListPl = null;

	private UiId _curListUiId = UiId.AreaSelectUi;
	private int _areaId = -1;
	private int _stageId = -1;

	private void Awake()
	{
		AwakeUi(UiId.MissionSelectSceneUi);
	}

	protected override void InitEventHandler()
	{
		base.InitEventHandler();

		CvEventMgr.HandleMoveMissionSelectChildUiEvent = HandleMoveMissionSelectChildUiEvent;
	}

	protected override void UninitEventHandler()
	{
		base.UninitEventHandler();

		CvEventMgr.HandleMoveMissionSelectChildUiEvent = null;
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

	// An area's tile opens its stages
	void HandleMoveMissionSelectChildUiEvent(System.EventArgs eventArgs)
	{
		CvEventMgr.MoveMissionSelectChildUiEventArgs args = eventArgs as CvEventMgr.MoveMissionSelectChildUiEventArgs;
		StageSelectUiData stageSelectUiData = args._uiData as StageSelectUiData;
		if (stageSelectUiData != null)
		{
			_areaId = stageSelectUiData._areaDbId;
		}
		ShowList(args._uiId);
	}

	void ShowList(UiId listUiId)
	{
		_curListUiId = listUiId;
		ClientLogicCtrl clCtrl = ClCvCommonInterface.Instance._clCtrl;
		_energyLb.text = CapDbMgr.GetCap("mission_energy", clCtrl.GetCurEnergy(), clCtrl.GetMaxEnergy());
		NGUITools.SetActive(_areaInfoUiListCtrl.gameObject, listUiId == UiId.AreaSelectUi);
		NGUITools.SetActive(_stageListPl.gameObject, listUiId == UiId.StageSelectUi);
		NGUITools.SetActive(_missionListPl.gameObject, listUiId == UiId.MissionSelectUi);
		if (listUiId == UiId.AreaSelectUi)
		{
			_titleLb.text = CapDbMgr.GetCap("mission_area_select");
			_areaInfoUiListCtrl.UpdateUi();
			return;
		}

		// The stages of the area, or the missions of the stage, in the table's order, each once
		List<int> ids = new List<int>();
		foreach (MissionDbData missionDbData in MissionDbMgr.Instance.GetMissionDbDataList())
		{
			int id = (listUiId == UiId.StageSelectUi) ? MissionDbMgr.GetStageDbId(missionDbData.id) : missionDbData.id;
			bool isListed = (listUiId == UiId.StageSelectUi) ? MissionDbMgr.GetAreaDbId(missionDbData.id) == _areaId : MissionDbMgr.GetStageDbId(missionDbData.id) == _stageId;
			if (isListed && !ids.Contains(id))
			{
				ids.Add(id);
			}
		}

		List<GameObject> goList = new List<GameObject>();
		if (listUiId == UiId.StageSelectUi)
		{
			_titleLb.text = CapDbMgr.GetCap("mission_area_name", _areaId);
			_stageListPl.GetGoList(ids.Count, goList);
			for (int i = 0; i < ids.Count; i++)
			{
				goList[i].name = "Stage" + ids[i];
				goList[i].GetComponent<MissionSelectItemUiCtrl>().UpdateUi(this, ids[i], CapDbMgr.GetCap("mission_stage_name", ids[i] % 1000));
			}
		}
		else
		{
			_titleLb.text = CapDbMgr.GetCap("mission_stage_name", _stageId % 1000);
			_missionListPl.GetGoList(ids.Count, goList);
			for (int i = 0; i < ids.Count; i++)
			{
				goList[i].GetComponent<MissionListItemUiCtrl>().UpdateUi(ids[i]);
			}
		}
	}

	// A stage opens its missions
	public void HandleClickItem(int stageId)
	{
		ClientViewConst._soundMgrCtrl.OneShotPlay("system_button");
		_stageId = stageId;
		ShowList(UiId.MissionSelectUi);
	}

	// The raid scene: the raid rooms open to the player
	public void HandleClickRaidBt()
	{
		ClientViewConst._soundMgrCtrl.OneShotPlay("system_button");
		CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.RaidSceneUi));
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
