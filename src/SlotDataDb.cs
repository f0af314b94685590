/// <summary>
/// A row of a slot machine's slot table (CmSlotDb, TmSlotDb): a slot icon of the reels, by id and by name.
/// </summary>
public class SlotDataDb
{
	public int id;
	public string name;
	public string iconAtlasSpName;
}
