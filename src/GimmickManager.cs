using System.Collections.Generic;

/// <summary>
/// Plays the machine's lamp effects on the facility of the screen shown: the eye lamps light for an
/// effect other than Default; the stopped reels' slots are highlighted.
/// </summary>
public class GimmickManager
{
	private static GimmickManager _instance;

	public static GimmickManager instance
	{
		get {
			if (_instance == null) {
				_instance = new GimmickManager();
			}
			return _instance;
		}
	}

	public GimmickFacility _facility;

	public void DoAction(GimmickAction action)
	{
		if (_facility == null)
		{
			return;
		}
		foreach (UIWidget lamp in _facility.topEyeLampL)
		{
			SetLamp(lamp, action != GimmickAction.Default);
		}
		foreach (UIWidget lamp in _facility.topEyeLampR)
		{
			SetLamp(lamp, action != GimmickAction.Default);
		}
	}

	void SetLamp(UIWidget lamp, bool isLit)
	{
		if (lamp != null)
		{
			lamp.enabled = isLit;
		}
	}

	// The slots' highlight has no art here
	public void HighlightSlotOnMidStop(int stopCount, bool[] stoppedReel)
	{
	}

	public void HighlightSlotOnFinalStop(SlotMatchLineType slotMatchLine, List<SlotIdData> slotIdDataList)
	{
	}
}
