/*
 * Turns shop tab checkbox changes into tab switches on the scene controller. The first checked
 * callback after loading only sets _isNotFirst, so it does not trigger a move. SetChecked lets the
 * scene check a tab from code.
 */
using UnityEngine;

public class ShopMenuUiCtrl : UiCtrl {
#region Public변수
	public ShopSceneUiCtrl _shopSceneUiCtrl;
	public UICheckbox[] _menuCheckBoxList;

	public bool _isNotFirst; // 스킬화면 초기 로딩시 체크박스콜벡으로만 메뉴변경 막기 위한 플래그
#endregion

#region Private변수

#endregion

#region Public함수
	private void OnActivate( bool check ) {
		if( check ) {
			// Only the first checked box in the array is acted on.
			for( int i = 0; i < _menuCheckBoxList.Length; ++i ) {
				UICheckbox menuCheckBox = _menuCheckBoxList[i];
				if( menuCheckBox.isChecked ) {
					if( _isNotFirst )  {
						ClientViewConst._soundMgrCtrl.PlayEffectSound( "system_radiobutton" );
						_shopSceneUiCtrl.HandleClickMenuBtEvent( i );
					}
					else {
						_isNotFirst = true;
					}
					break;
				}
			}
		}
	}
	
	public void SetChecked(int index) {
		// This is read before all boxes are cleared. Only a tab that was already checked is
		// forwarded here directly, and only after the first callback has passed.
		bool wasChecked = _menuCheckBoxList [index].isChecked;
		foreach( UICheckbox checkbox in _menuCheckBoxList ) {
			checkbox.isChecked = false;
		}
		_menuCheckBoxList [index].isChecked = true;

		if( _isNotFirst && wasChecked ) {
			_shopSceneUiCtrl.HandleClickMenuBtEvent(index);
		}
	}
#endregion

#region Private함수
#endregion
}
