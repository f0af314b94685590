using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 메시지 버튼 제어.
/// </summary>
public class MsgBtCtrl : MonoBehaviour 
{ 
	/// <summary>
	/// Each button is matched by index to the list of button data. Extra BtCtrls keep the data they
	/// were given before.
	/// </summary>
	public BtCtrl[] _btCtrlList; // 버튼 제어 리스트.

	/// <summary>
	/// UI을 갱신하고 활성화한다.
	/// </summary>
	public void UpdateAndActivate( List< BtData > btInitDataList, CallbackType clickCb )
	{
		NGUITools.SetActive( gameObject, true );
		
		for ( int i = 0; i < _btCtrlList.Length; i++ )
		{
			BtCtrl btCtrl		= _btCtrlList[ i ];

			if ( i < btInitDataList.Count )
			{
				BtData btData	= btInitDataList[ i ];
				
				// Every button shares clickCb, which closes the pop-up.
				btCtrl.UpdateUi( btData, clickCb );
			}
		}
	}

	/// <summary>
	/// 비활성화한다.
	/// </summary>
	public void Deactivate()
	{
		NGUITools.SetActive( gameObject, false );
	}
}
