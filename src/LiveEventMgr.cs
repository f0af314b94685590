using System.Collections.Generic;

/// <summary>
/// What the running live events change in battle: the kaizin type that a period buff favours, and the
/// attack multiplier per card group (raid battles).
/// </summary>
public class LiveEventMgr
{
	public KaizinType _periodBuffKaizinType { get; private set; }

	private Dictionary<int, int> _limitedPeriodAtkMulDic = new Dictionary<int, int>();

	public LiveEventMgr()
	{
		_periodBuffKaizinType = KaizinType.None;
	}

	// The types (EventType) of the events that run.
	private HashSet<int> _runningEventTypeSet = new HashSet<int>();

	public bool IsExistEvent(int eventType)
	{
		return _runningEventTypeSet.Contains(eventType);
	}

	// The running event of that type, null when none runs.
	public LiveEventScrap GetEventByEventType(int eventType)
	{
		if(!IsExistEvent(eventType)) {
			return null;
		}
		LiveEventScrap liveEvent = new LiveEventScrap();
		liveEvent.type = eventType;
		liveEvent.resId = LiveEventDbMgr.Instance.GetLiveEventDbIdByType(eventType);
		return liveEvent;
	}

	// 1 for a group that no event raises.
	public int GetLimitedPeriodAtkMul(int groupId)
	{
		int atkMul;
		return _limitedPeriodAtkMulDic.TryGetValue(groupId, out atkMul) ? atkMul : 1;
	}

	/// <summary>
	/// The events that run (their types) and the kaizin type that the period buff favours, as the
	/// player's status last told (HomeScene).
	/// </summary>
	public void UpdateRunningEvents(List<int> eventTypes, KaizinType periodBuffKaizinType)
	{
		_runningEventTypeSet = new HashSet<int>(eventTypes);
		_periodBuffKaizinType = periodBuffKaizinType;
		_limitedPeriodAtkMulDic.Clear();
		foreach (int eventType in eventTypes)
		{
			LiveEventDbData dbData = LiveEventDbMgr.Instance.GetLiveEventDbData(LiveEventDbMgr.Instance.GetLiveEventDbIdByType(eventType));
			if (dbData != null && dbData.atkMul > 0)
			{
				_limitedPeriodAtkMulDic[dbData.atkMulGroupId] = dbData.atkMul;
			}
		}
	}
}
