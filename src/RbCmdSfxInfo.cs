using System;
using UnityEngine;

/*=================================================================================================
	概要:	効果音 / エフェクト情報
=================================================================================================*/
[Serializable]
public class RbCmdSfxInfo : System.ICloneable
{
	public	string		sfxName;			//! 効果音名
	public	bool		keepAlive;			//! エフェクト再生維持フラグ

	public RbCmdSfxInfo()
	{
		this.sfxName	= string.Empty;
	}
	
	//--- ready for ICloneable ---
	public object Clone()
	{
		// sfxName and keepAlive are both copied.
		var cloned = new RbCmdSfxInfo();
		
		cloned.sfxName	= this.sfxName;
		cloned.keepAlive	= this.keepAlive;
		
		return cloned;
	}
}
