using UnityEngine;

/// <summary>
/// 버튼 제어.
/// </summary>
public class BtCtrl : MonoBehaviour 
{ 
	public UILabel _btNameLb; // 버튼 이름 레이블.
	BtData _btData; // 버튼 데이터.
	CallbackType _clickCb; // 클릭 CB.

	/// <summary>
	/// UI을 갱신한다.
	/// </summary>
	public void UpdateUi( BtData btData, CallbackType clickCb )
	{
		// UpdateUi must run before a click, because OnClick reads _btData without a null check.
		_btData = btData;
		_clickCb = clickCb;
        if(_btData._isCoreCapDb == false)
        {
            _btNameLb.text = CapDbMgr.GetCap(btData._btNameCapId);
        }
        else
        {
            _btNameLb.text = CoreCapDbMgr.GetCap(btData._btNameCapId);
        }
	}

	/// <summary>
	/// 클릭시 호출된다.
	/// </summary>
	void OnClick()
	{
		if ( _btData._cb != null )
		{
			// The button's own callback runs before the pop-up's click callback. The pop-up's
			// callback closes the pop-up.
			_btData._cb();
		}
		
		if ( _clickCb != null )
		{
			_clickCb();
		}
	}
}
