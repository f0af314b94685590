/// <summary>
/// The slot a parts card is equipped to; the parts card database holds it as an int.
/// </summary>
public enum PartsCategory
{
	Weapon,
	Armor,
	Accessory,
}
