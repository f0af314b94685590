/// <summary>
/// The intro of a mission's hero or boss before its battle: its sound and effect.
/// </summary>
public class BossHeroIntroAni : BattleAni
{
	public BossHeroIntroAni(int missionId)
	{
	}

	public override void StartAni(CallbackType endCb)
	{
		ClientViewConst._soundMgrCtrl.OneShotPlay("boss_hero_intro");
		SfxManager.instance.LoadSfxBySfxId("boss_hero_intro", (cont, eventType, slotName) => endCb());
	}
}
