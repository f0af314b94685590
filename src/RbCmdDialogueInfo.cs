/*
 * Holds the settings of a dialogue display command: the portrait expression to use, whether the
 * text is a format string, and the arguments for that format. Clone copies all three fields into a
 * new instance. A new instance starts with formatArgs as an empty string rather than null.
 */
using System;
using UnityEngine;

/*=================================================================================================
	概要:	ダイアログ表示命令情報
=================================================================================================*/
[Serializable]
public class RbCmdDialogueInfo : System.ICloneable
{
	public ExpressionType expression;		//! 使用する立ち絵のExpressionType
	
	public	bool isFormatString;		//!< 書式文字列かどうか
	public	string formatArgs;			//!< 書式の引数
	
	public RbCmdDialogueInfo()
	{
		this.formatArgs = string.Empty;
	}
	
	//--- ready for ICloneable ---
	public object Clone()
	{
		var cloned = new RbCmdDialogueInfo();

		cloned.expression			 = this.expression;		
		cloned.isFormatString        = this.isFormatString;
		cloned.formatArgs            = this.formatArgs;
		
		return cloned;
	}
}
