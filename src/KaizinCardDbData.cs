/// <summary>
/// A row of the kaizin card table (KaizinCardDb).
/// </summary>
public class KaizinCardDbData
{
	public int id;
	public string nameCapId;
	public string portraitPath;    // the portrait (texture path)
	public string illustPath;      // the full card's illustration (texture path)
	// The captions of its background text (card back) and of its category
	public string bgCapId;
	public string kaizinCategoryCapId;
	// Its kind (KaizinType) and rarity now and at its last evolution (RarityType)
	public int kaizinType;
	public int rarityType;
	public int maxRarityType;
	// Attack and guts at level 1, and what each level adds
	public int atk;
	public int guts;
	public int atkPerLv;
	public int gutsPerLv;
	// The level cap before extensions (each extension adds one level), and the cal that a level takes
	public int maxLv = 1;
	public int calPerLv = 1;
	public int maxExtLv;
	// Its parts slots (EquipPartsDb; -1 for none)
	public int equipPartsDbId = -1;
	// The buff that it gives its deck, and by how much (0.1 is 10%)
	public ActionType buffActionType;
	public float buffRatio;
	// Its skill (KaizinSkillDb; -1 for none) and its live-event group
	public int skillDbId = -1;
	public int groupId;
	// What it sells for at level 1, and what each level adds
	public int sellPrice;
	public int sellPricePerLv;
	// The normal item that breaking it down gives, and how many
	public int breakDownItemId;
	public int breakDownItemCount;

	// Its level rows (LevelKaizinDbMgr) are on this row
	public int levelKaizinDbId { get { return id; } }
}
