/*
 * Carries no values and only selects the game exit pop-up id.
 */
using UnityEngine;

public class GameExitUiData : PopUpUiData
{
	public GameExitUiData() : base(UiId.PopUpUi_GameExit, false)
	{
	}
}
