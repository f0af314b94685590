/*
 * Plays a PvP win or lose effect. For a win streak it fills two number slots of the effect with
 * digit materials. The effect's destroy callback unloads the effect and closes the pop-up.
 */
using UnityEngine;

public class PvpBattleResultSfxPopUpUiCtrl : PopUpUiCtrl {

	/// <summary>
	/// Digit materials are indexed by digit value, so the array needs entries 0 to 9.
	/// </summary>
	public Material[] _NumberMatList;
	
	private PvpBattleResultSfxPopUpUiData _uiData;
	
	void Awake() {
		AwakeUi(UiId.PopUpUi_PvpBattleResultSfxPopUpUi);
	}
	
	public override void ActivateAndUpdateUi(PopUpUiData uiData, CallbackType deactivateCb) {
		base.ActivateAndUpdateUi(uiData, deactivateCb);

		_uiData = uiData as PvpBattleResultSfxPopUpUiData;
		
		if (_uiData._battleResultType == BattleResultType.Win) {
			// A streak below 2 counts as a plain win. A streak from 2 to 99 shows two digits, and
			// a streak of 100 or more loads no effect and closes at once.
			if (_uiData._straightWinCount < 2) {
				_sfxContainer = SfxManager.instance.LoadSfxBySfxId("BattleWin", SfxDestroyCb);
			}
			else if (_uiData._straightWinCount >= 2 && _uiData._straightWinCount < 100) {
				_sfxContainer = SfxManager.instance.LoadSfxBySfxId("WinConsecutive", SfxDestroyCb);

				int count = _uiData._straightWinCount;

				// Tens digit: a streak of 23 gives floor(2.3) = 2 for "number01", and 23 % 10 = 3
				// goes to "number02".
				int decaCount = (int) Mathf.Floor(count / 10f);

				if (decaCount > 0) {
					int index = decaCount;
					Material mat = _NumberMatList[index];
					_sfxContainer.SetResourceSlot("number01", mat);
				}
				else {
					// For a streak of 2 to 9 the tens slot gets a blank material made from this
					// shader, so only one digit shows.
					Shader shader = Shader.Find("Unlit/Transparent Colored (AlphaClip)");
					_sfxContainer.SetResourceSlot("number01", new Material(shader));
				}

				int unit = count % 10;
				int _index = unit;
				Material _mat = _NumberMatList[_index];
				_sfxContainer.SetResourceSlot("number02", _mat);

			}
			else {
				Deactivate();
			}
		}
		else {
			SfxManager.instance.LoadSfxBySfxId("BattleLose", SfxDestroyCb);
		}
	}
	
	public override void Deactivate() {
		base.Deactivate();
	}

	protected void SfxDestroyCb(SfxContainer cont, SfxEventType eventType, string slotName) {
		// Unity's overloaded equality makes this true once the component has been destroyed, so a
		// late effect callback does nothing.
		if (this == null) {
			return;
		}
		
		if (_sfxContainer != null) {
			SfxManager.instance.UnloadSfx(_sfxContainer);
			_sfxContainer = null;
		}
		
		Deactivate();
	}

}
