using System.Collections.Generic;

/// <summary>
/// A row of the equip-parts table (EquipPartsDb): the parts category that each slot of a card takes.
/// </summary>
public class EquipPartsDbData
{
	public int id;
	public List<long> partsCategoryIds;
}
