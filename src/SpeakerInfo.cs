/*
 * Describes one speaker of a scene event: its type, item id, the side it stands on, an optional
 * image and a note. RbSceneEvent.Clone calls Clone here for each speaker. The copy is a new
 * object, but it shares the same miscSpeakerImage texture.
 */
using System;
using UnityEngine;

//! シーンイベントのスピーカー(会話主)情報
[Serializable]
public class SpeakerInfo : System.ICloneable
{
	//! スピーカータイプ
	public SpeakerType	speakerType;
	//! 立花のスピーカITEM ID.
	public int			speakerId;
	//! 立花のスピーカ立ち位置.
	public SpeakerSide	speakerSide;
	//! その他のスピーカを表す画像
	public Texture2D	miscSpeakerImage;
	//! コメント
	public string		desc;

	public SpeakerInfo() {}

	//--- ready for ICloneable ---
	public object Clone()
	{
		var cloned = new SpeakerInfo();

		cloned.speakerType   = this.speakerType;
		cloned.speakerId     = this.speakerId;
		cloned.speakerSide	 = this.speakerSide;
		cloned.miscSpeakerImage = this.miscSpeakerImage;
		cloned.desc = this.desc;
		
		return cloned;
	}
}
