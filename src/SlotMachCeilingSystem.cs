using System.Collections.Generic;

/// <summary>
/// The ceiling ("pity") counters of a slot machine: for each ceiling type, the spins since its pattern last came.
/// </summary>
public class SlotMachCeilingSystem
{
	private CelingSystemMachType _machType;
	private int[] _celingCounts;

	public SlotMachCeilingSystem(CelingSystemMachType machType)
	{
		_machType = machType;
		_celingCounts = new int[System.Enum.GetValues(typeof(CmCeilingType)).Length];
	}

	// The counters start again with each login.
	public void InitHandler()
	{
		for(int i = 0; i < _celingCounts.Length; i++) {
			_celingCounts[i] = 0;
		}
	}

	public void AccumulateCelingCount(CmCeilingType celingType)
	{
		++_celingCounts[(int)celingType];
	}

	public void ResetCeilingCount(CmCeilingType celingType)
	{
		_celingCounts[(int)celingType] = 0;
	}

	// The counters in CmCeilingType's order.
	public List<int> GetCmCeilingCountList()
	{
		return new List<int>(_celingCounts);
	}
}
