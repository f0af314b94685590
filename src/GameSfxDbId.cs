/// <summary>
/// The game's effect sounds that are played by id (CvEventMgr.SendEffectSoundPlayEvent).
/// </summary>
public enum GameSfxDbId
{
	MaximumModeMeteorStart,
}
