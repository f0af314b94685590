using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds the data for the login message pop-up. Auto closing is always off.
/// </summary>
public class LoginMsgPopUpUiData : PopUpUiData
{
	/** 메시지. */
	public string _msg;
	/** 경고 메시지. */
	public string _warningMsg;
	/** 뒤로 가기 키 메시지. */
	public string _backKeyMsg;
	/** 버튼 초기화 데이터 리스트. */
	public List<BtData> _btInitDataList = new List<BtData>();
	/** CB. */
	public CallbackType _cb;
	/// <summary>
	/// A value of 0 means the collider keeps its Z.
	/// </summary>
	public float _forcedColliderZ;

	public LoginMsgPopUpUiData( UiId uiId, string msg, List<BtData> btInitDataList = null, CallbackType cb = null, float forcedColliderZ = 0 )
		: base( uiId, false )
	{
		_msg = msg;

		// 버튼 초기화 데이터 리스트를 추가한다.
		_btInitDataList.Clear();
		
		// The given list is copied, so later changes to it do not reach the pop-up.
		if ( btInitDataList != null )
		{
			_btInitDataList.AddRange( btInitDataList );
		}
		
		_cb				= cb;

		_forcedColliderZ = forcedColliderZ;
	}
}
