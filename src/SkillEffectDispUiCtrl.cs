/*
 * Activates itself and shows a number on a digit board in the given colour.
 */
using UnityEngine;

public class SkillEffectDispUiCtrl : UiCtrl {

    public SfxDigitBoard _numberSdb;

    public void ActivateAndUpdateUi( int num, Color color ) {
        this.Activate();
		_numberSdb.SetNumber( num );
		_numberSdb.color = color;
	}
}
