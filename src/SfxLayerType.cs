/// <summary>
/// The effect layers: each has its own Z (SfxUtil.GetSfxLayerZPosition), so its effects draw as
/// their own batch.
/// </summary>
public enum SfxLayerType
{
	Null,
	Sprite0,
	Particle0,
	ScreenFader0,
	Sprite1,
	Particle1,
	ScreenFader1,
	Sprite2,
	Particle2,
	ScreenFader2,
}
