/// <summary>
/// A slot machine's data on its screen's move: who pulls the lever.
/// </summary>
public class SlotMachUiData : IUiData
{
	public SlotMachControlType _controlType { get; private set; }

	public SlotMachUiData(SlotMachControlType controlType)
	{
		_controlType = controlType;
	}
}
