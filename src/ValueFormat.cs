/// <summary>
/// パラメータフォーマット.
/// </summary>
public enum ValueFormat
{
	/// <summary>
	/// 0 is the invalid value, so an unset format is never taken as Ratio.
	/// </summary>
	InvalidType = 0,

	/// <summary>
	/// For example, a value of 0.25 would show as 25%.
	/// </summary>
	Ratio, // 割合を%形式で表示する

	FixedValue, // 固定での表示
}
