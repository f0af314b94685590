//! スピーカータイプ
public enum SpeakerType
{
	Aide,		// the aide (speakerId: its AideDb id)
	Kaizin,		// a kaizin card (speakerId: its card id)
	Misc,		// another speaker, shown by miscSpeakerImage
}
