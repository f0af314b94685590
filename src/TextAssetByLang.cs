/*
 * Holds one language's translation text assets, with one file per leader kaizin type. RbSceneEvent
 * finds an entry by _langType, then reads or writes the file that matches its leaderKaizinType.
 * Clone copies the language and the three asset references.
 */
using System;
using UnityEngine;

//! 言葉ごとのイベント翻訳ファイル
[Serializable]
public class TextAssetByLang : System.ICloneable
{
	public CommonDefine.LangType _langType;		//!< 翻訳ファイルの言葉
	public TextAsset _superFile;
	public TextAsset _mechanicFile;
	public TextAsset _occultFile;

	public TextAssetByLang() {}
	
	//--- ready for ICloneable ---
	public object Clone()
	{
		var cloned = new TextAssetByLang();
		
		cloned._langType = this._langType;
		cloned._superFile = this._superFile;
		cloned._mechanicFile = this._mechanicFile;
		cloned._occultFile = this._occultFile;
		
		return cloned;
	}
}
