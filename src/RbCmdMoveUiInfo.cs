/*
 * Holds the target of a move-UI command as a single SceneEvent_MoveUiId value. Clone copies that
 * value into a new instance.
 */
using System;
using UnityEngine;

/*=================================================================================================
	概要:	Ui移動命令情報
=================================================================================================*/
[Serializable]
public class RbCmdMoveUiInfo : System.ICloneable
{
	public	SceneEvent_MoveUiId	uiToMove;		//! 移動するui

	//--- ready for ICloneable ---
	public object Clone()
	{
		var cloned = new RbCmdMoveUiInfo();
		
		cloned.uiToMove = this.uiToMove;
		
		return cloned;
	}
}
