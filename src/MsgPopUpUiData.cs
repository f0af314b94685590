/*
 * Carries a message popup's text, button list, close type, close callback, extra Z pull and
 * escape-key switch; the other constructors chain to the first.
 */
using UnityEngine;
using System.Collections.Generic;

public class MsgPopUpUiData : PopUpUiData
{
	/** 메시지. */
	public string _msg;
	/** 버튼 초기화 데이터 리스트. */
	public List<BtData> _btInitDataList = new List<BtData>();
	/** 팝업 메시지 UI 종류. */
	public MsgPopUpUiType _msgPopUpUiType;
	/** CB. */
	public CallbackType _cb;
	public float		_additionalZ; // 팝업 UI 를 z 방향으로 당기기. * -450f가 기본세팅 이다* 양수는 무조건 커진다.
	public bool _disableEscapeKey;

	/// <summary>
	/// The caller's list is copied, not kept, and null leaves no buttons; isCloseAfterDelayTime
	/// goes to the base rather than a field here.
	/// </summary>
	public MsgPopUpUiData( UiId uiId, string msg, List< BtData > btInitDataList = null, MsgPopUpUiType msgPopUpUiType = MsgPopUpUiType.CloseByTouch, CallbackType cb = null, bool disableEscapeKey = false, float additionalZ = default( float ), bool isCloseAfterDelayTime = false)
		: base( uiId, isCloseAfterDelayTime )
	{
		_msg = msg;
		
		// 버튼 초기화 데이터 리스트를 추가한다.
		_btInitDataList.Clear();
		
		if ( btInitDataList != null )
		{
			_btInitDataList.AddRange( btInitDataList );
		}
		
		_msgPopUpUiType	= msgPopUpUiType;
		_cb				= cb;
		_additionalZ	= additionalZ;
		_disableEscapeKey = disableEscapeKey;
	}

	/// <summary>
	/// Shorthand for a touch-closed popup with no buttons.
	/// </summary>
	public MsgPopUpUiData( UiId uiId, string msg, bool isCloseAfterDelayTime, CallbackType cb = null  )
	: this( uiId, msg, null, MsgPopUpUiType.CloseByTouch, cb, false, 0f, isCloseAfterDelayTime)
    {
    }

	/// <summary>
	/// Adds a button for each non-empty caption id, so a null bt2 gives one button; captions come
	/// from the non-core caption table.
	/// </summary>
	public MsgPopUpUiData( UiId uiId, string msg, string bt1, CallbackType bt1Cb, string bt2, CallbackType bt2Cb  )
	: this( uiId, msg, null, MsgPopUpUiType.CloseByTouch, null, false, 0f, false )
	{
		_btInitDataList.Clear();
		
		if ( !string.IsNullOrEmpty( bt1 ) )
		{
			_btInitDataList.Add( new BtData(bt1, bt1Cb, true, false) );		
		}
		if ( !string.IsNullOrEmpty( bt2 ) )
		{
			_btInitDataList.Add( new BtData(bt2, bt2Cb, true, false) );		
		}
	}
}
