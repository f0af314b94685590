/// <summary>
/// The intro of a mission's hero or boss before its battle: its effect, with the hero's name.
/// </summary>
public class BossHeroIntroAni : BattleAni
{
	private int _missionId;

	public BossHeroIntroAni(int missionId)
	{
		_missionId = missionId;
	}

	public override void StartAni(CallbackType endCb)
	{
		ClientViewConst._soundMgrCtrl.OneShotPlay("boss_hero_intro");
		SfxManager.instance.LoadSfxBySfxId("boss_hero_intro", (cont, eventType, slotName) => endCb());
	}
}
