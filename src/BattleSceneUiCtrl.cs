using UnityEngine;

/// <summary>
/// The battle scene that a mission moves to: it opens the battle screen of the battle's type with
/// the battle's data.
/// </summary>
public class BattleSceneUiCtrl : SceneUiCtrl
{
	private void Awake()
	{
		AwakeUi(UiId.BattleSceneUi);
	}

	public override void ActivateAndUpdateAfterMove(IUiData uiData)
	{
		base.ActivateAndUpdateAfterMove(uiData);

		switch ((uiData as BattleUiData)._battleType)
		{
		case BattleType.AcdBattle:
			MoveUi(UiId.Battle_AcdBattleUi, uiData);
			break;
		case BattleType.BossBattle:
			MoveUi(UiId.Battle_BossBattleUi, uiData);
			break;
		case BattleType.PvpBattle:
			MoveUi(UiId.Battle_PvpBattleUi, uiData);
			break;
		case BattleType.RaidBattle:
			MoveUi(UiId.Battle_RaidBattleUi, uiData);
			break;
		}
	}
}
