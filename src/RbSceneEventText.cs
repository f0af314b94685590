using System;
using System.Collections.Generic;

//! シーンイベントの翻訳ファイル情報: the text of the dialogues by language, one file a leader type
[Serializable]
public class RbSceneEventText
{
	public List<TextAssetByLang> translationFileInfoList = new List<TextAssetByLang>();
}
