//! スピーカーの立ち位置
public enum SpeakerSide
{
	/// <summary>
	/// Left is 0 and Right is 1, as enum values count from zero.
	/// </summary>
	Left,
	Right,
}
