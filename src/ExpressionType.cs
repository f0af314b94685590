//! 立ち絵の表情
public enum ExpressionType
{
	/// <summary>
	/// Normal is 0, so an unset field of this type is Normal.
	/// </summary>
	Normal,
	Smile,
	Angry,
	Surprise,
	Sad,
}
