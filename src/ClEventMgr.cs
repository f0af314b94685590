using System;

/// <summary>
/// The events between the client logic's scenes: a battle's reward that the mission takes in.
/// </summary>
public static class ClEventMgr
{
	public class ApplyBattleRewardDataEventArgs : EventArgs
	{
		public BattleRewardData _battleRewardData;

		public ApplyBattleRewardDataEventArgs(BattleRewardData battleRewardData)
		{
			_battleRewardData = battleRewardData;
		}
	}

	public static EventHandlerWithArgs HandleApplyBattleRewardDataEvent = null;
	public static EventHandlerWithArgs HandleBattleLoseEvent = null;
	public static EventHandlerWithArgs HandleCalcMaximumModeAcquiredItemDataEvent = null;

	public static void SendApplyBattleRewardDataEvent(EventArgs eventArgs)
	{
		if(HandleApplyBattleRewardDataEvent != null) {
			HandleApplyBattleRewardDataEvent(eventArgs);
		}
	}
}
