using System.Collections.Generic;

/// <summary>
/// The normal items that are in use: the mission items for the running mission and the battle buff item.
/// </summary>
public class NormalItemMgr
{
	public bool _isActiveBattleBuffItem = false;
	private List<int> _activityMissionNormalItemIdList = new List<int>();
	private Dictionary<long, int> _itemCountDic = new Dictionary<long, int>();

	// 0 for an item that the player has none of.
	public int GetItemCount(long itemId)
	{
		int count;
		_itemCountDic.TryGetValue(itemId, out count);
		return count;
	}

	// The changes of the stacks that a server reply reports.
	public void UpdateItemStacks(List<Entity.ItemStackChanged> itemStacks)
	{
		if(itemStacks == null) {
			return;
		}
		foreach(Entity.ItemStackChanged itemStack in itemStacks) {
			_itemCountDic[itemStack.itemId] = GetItemCount(itemStack.itemId) + itemStack.delta;
		}
	}

	public List<int> GetActivityMissionNormalItems()
	{
		return new List<int>(_activityMissionNormalItemIdList);
	}

	public void UpdateActiveBattleBuffItem(BattleSaveData battleSaveData)
	{
		_isActiveBattleBuffItem = (battleSaveData != null) && battleSaveData._isActiveBattleBuffItem;
	}
}
