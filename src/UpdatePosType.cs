/// <summary>
/// Ui表示更新に伴う動き方の種類.
/// </summary>
public enum UpdatePosType
{
	/// <summary>
	/// 0 is the invalid value, so a field left at its default reads as unset.
	/// </summary>
	InvalidType = 0,

	Immediately,

	/// <summary>
	/// With 0 invalid, Immediately is 1 and Animation is 2.
	/// </summary>
	Animation, // 外部から設定されたパターンに応じて動き方が変わる
}
