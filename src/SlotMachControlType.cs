/// <summary>
/// Whether the slot machine is spun by the user or automatically.
/// </summary>
public enum SlotMachControlType
{
	Manual,
	Auto,
}
