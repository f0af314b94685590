using System;
using UnityEngine;

/// <summary>
/// A daily quest's row: what it asks, the progress of its goal, its reward, whether it is done or its reward taken, and
/// the accept button while a done quest's reward waits.
/// </summary>
public class DailyQuestListItemUiCtrl : UiCtrl
{
	public UILabel _titleLb;
	public UILabel _progressLb;
	public UILabel _rewardLb;
	public UILabel _stateLb;
	public GameObject _acceptBt;

	private int _questId;
	private Action<int> _acceptCb;

	public void UpdateUi(int index, Entity.DailyQuestStatus dailyQuestStatus, Action<int> acceptCb)
	{
		Activate();
		_questId = dailyQuestStatus.questId;
		_acceptCb = acceptCb;

		bool isDone = dailyQuestStatus.cnt >= dailyQuestStatus.goal;
		_titleLb.text = CapDbMgr.GetCap("daily_quest_" + dailyQuestStatus.questId, dailyQuestStatus.goal);
		_progressLb.text = CapDbMgr.GetCap("string_slash_string", dailyQuestStatus.cnt, dailyQuestStatus.goal);
		RewardTypeDbData rewardTypeDbData = RewardTypeDbMgr.Instance.GetRewardTypeDataDb(dailyQuestStatus.reward.type);
		_rewardLb.text = CapDbMgr.GetCap("daily_quest_reward", dailyQuestStatus.reward.cnt, CapDbMgr.GetCap(rewardTypeDbData.nameCapId));
		_stateLb.text = dailyQuestStatus.accepted ? CapDbMgr.GetCap("daily_quest_accepted") : (isDone ? CapDbMgr.GetCap("daily_quest_done") : string.Empty);
		_acceptBt.name = "AcceptBt" + index;
		_acceptBt.SetActive(isDone && dailyQuestStatus.accepted == false);
	}

	public void HandleClickAcceptBt()
	{
		_acceptCb(_questId);
	}
}
