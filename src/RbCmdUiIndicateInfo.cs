/*
 * Describes which UI target a highlight command points at, whether it is a single button or a set
 * of buttons, and whether a specific item is named. Clone copies these three values into a new
 * instance.
 */
using System;
using UnityEngine;

/*=================================================================================================
	概要:	Ui光指示情報
=================================================================================================*/
[Serializable]
public class RbCmdUiIndicateInfo : System.ICloneable
{
	public	SceneEventIndicatedTargetId	targetId;		//! 光指示情報型
	public	bool	isButton;							//! 指示タイプ (ボタン or ボタンセット) 
	public	bool	hasItemId;							//! 対象 item を指定するケースかどうか

	//--- ready for ICloneable ---
	public object Clone()
	{
		var cloned = new RbCmdUiIndicateInfo();
		
		cloned.targetId			= this.targetId;
		cloned.isButton			= this.isButton;
		cloned.hasItemId		= this.hasItemId;
		
		return cloned;
	}
}
