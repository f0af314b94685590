/*
 * Refers to an image either as a Texture2D or as an NGUI atlas with a sprite name inside it. Clone
 * copies the three references, so the clone and the source share the same texture and atlas
 * objects rather than duplicates.
 */
using System;
using UnityEngine;

/*=================================================================================================
	概要:	イメージ参照情報
=================================================================================================*/
[Serializable]
public class RbCmdImageInfo : System.ICloneable
{
	public	Texture2D	texture;			//! テクスチャ
	public	UIAtlas		atlas;				//! NGUI Atlas
	public	string		sprite;				//! 1アトラスに含まれるスプライトを指定するケースの参照スプライト文字列

	//--- ready for ICloneable ---
	public object Clone()
	{
		var cloned = new RbCmdImageInfo();

		cloned.texture   = this.texture;
		cloned.atlas     = this.atlas;
		cloned.sprite    = this.sprite;

		return cloned;
	}
}
