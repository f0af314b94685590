using UnityEngine;

/// <summary>
/// The lamps of a screen's machine that GimmickManager lights: index 0 the back, 1 the fore widget.
/// </summary>
public class GimmickFacility : MonoBehaviour
{
	[System.NonSerialized]
	public UIWidget[] topEyeLampL = new UIWidget[2];
	[System.NonSerialized]
	public UIWidget[] topEyeLampR = new UIWidget[2];
	public Material slotAtlasHoverAsset;
}
