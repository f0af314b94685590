/*
 * Shows the daily quests. On arrival it sets the title and asks for the day's status. That answer
 * and each reward accept's answer both go through UpdateUi, which lists the top quest first, then
 * the rest, in rows taken from the prefab loader. A row's accept button calls back with its quest
 * id, which sends the accept request with the same redraw as its answer. Back and the escape key
 * move to Home.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The daily quests: the day's quests (the top one first), one DailyQuestListItemUiCtrl row each with its progress and
/// reward, whose accept button (AcceptBt0, AcceptBt1... in the list's order) shows once the quest is done and takes the
/// reward; the list is drawn again from the accept's answer.
/// </summary>
public class DailyQuestSceneUiCtrl : SceneUiCtrl
{
	public UILabel _titleLb = null;
	public PrefabLoader _dailyQuestListItemUiPl = null;

	/// <summary>
	/// Filled by GetGoList; the loop reads one row per status, so the list must hold at least that
	/// many.
	/// </summary>
	private List<GameObject> _dailyQuestListItemUiList = new List<GameObject>();

	private void Awake()
	{
		AwakeUi(UiId.DailyQuestSceneUi);
	}

	public override void ActivateAndUpdateAfterMove(IUiData uiData)
	{
		base.ActivateAndUpdateAfterMove(uiData);
		_titleLb.text = CapDbMgr.GetCap("daily_quest_title");
		ClCvEventMgr.SendReqGetDailyQuestStatusEvent(HandleResGetDailyQuestStatusEvent);
	}

	void HandleResGetDailyQuestStatusEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ResGetDailyQuestStatusEventArgs args = eventArgs as ClCvEventMgr.ResGetDailyQuestStatusEventArgs;
		UpdateUi(args._topDailyQuestStat, args._dailyQuestStats);
	}

	void HandleResAcceptDailyQuestRewardEvent(EventArgs eventArgs)
	{
		ClCvEventMgr.ResAcceptDailyQuestRewardEventArgs args = eventArgs as ClCvEventMgr.ResAcceptDailyQuestRewardEventArgs;
		UpdateUi(args._topDailyQuestStat, args._dailyQuestStats);
	}

	void UpdateUi(Entity.DailyQuestStatus topDailyQuestStat, List<Entity.DailyQuestStatus> dailyQuestStats)
	{
		// The top quest is always row 0. For example, a top quest plus 3 others gives 4 rows,
		// AcceptBt0 to AcceptBt3.
		List<Entity.DailyQuestStatus> stats = new List<Entity.DailyQuestStatus>();
		stats.Add(topDailyQuestStat);
		stats.AddRange(dailyQuestStats);

		_dailyQuestListItemUiPl.GetGoList(stats.Count, _dailyQuestListItemUiList);
		for (int i = 0; i < stats.Count; i++)
		{
			DailyQuestListItemUiCtrl dailyQuestListItemUiCtrl = _dailyQuestListItemUiList[i].GetComponent<DailyQuestListItemUiCtrl>();
			dailyQuestListItemUiCtrl.Init();
			dailyQuestListItemUiCtrl.UpdateUi(i, stats[i], HandleClickAcceptBt);
		}
	}

	void HandleClickAcceptBt(int questId)
	{
		ClientViewConst._soundMgrCtrl.OneShotPlay("system_button");
		ClCvEventMgr.SendReqAcceptDailyQuestRewardEvent(new ClCvEventMgr.ReqAcceptDailyQuestRewardEventArgs(questId), HandleResAcceptDailyQuestRewardEvent);
	}

	public void HandleClickBackBt()
	{
		ClientViewConst._soundMgrCtrl.OneShotPlay("system_button");
		CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.HomeUi, null, null));
	}

	protected override void HandleEscapeKeyEvent()
	{
		base.HandleEscapeKeyEvent();
		// Escape moves to Home only when the root UI allows it.
		if (GetRootUiCtrl().CanMoveUiByEscapeKey() == false)
		{
			return;
		}
		CvEventMgr.SendMoveUiEvent(this, new CvEventMgr.MoveUiEventArgs(UiId.HomeUi, null, null));
	}
}
