using System.Collections.Generic;

/// <summary>
/// The parts slots of the cards, by a card's equipPartsDbId, from the EquipPartsDb table.
/// </summary>
public class EquipPartsDbMgr
{
	private static Dictionary<int, EquipPartsDbData> _equipPartsDbDataDic = null;

	/// <summary>
	/// The parts category that the slot takes; -1 for a slot that the card does not have.
	/// </summary>
	public static long GetPartsCategoryId(int equipPartsDbId, int slotIndex)
	{
		if(_equipPartsDbDataDic == null) {
			_equipPartsDbDataDic = new Dictionary<int, EquipPartsDbData>();
			List<EquipPartsDbData> rows = Db.Instance.GetTable<List<EquipPartsDbData>>(DbId.EquipPartsDb);
			if(rows != null) {
				foreach(EquipPartsDbData row in rows) {
					_equipPartsDbDataDic[row.id] = row;
				}
			}
		}

		EquipPartsDbData equipPartsDbData;
		if(!_equipPartsDbDataDic.TryGetValue(equipPartsDbId, out equipPartsDbData) || slotIndex >= equipPartsDbData.partsCategoryIds.Count) {
			return -1;
		}
		return equipPartsDbData.partsCategoryIds[slotIndex];
	}
}
