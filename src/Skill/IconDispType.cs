namespace Skill {
//=============================================================================
/// <summary>
/// スキルのアイコン表示.
/// </summary>
public enum IconDispType {
	/// <summary>
	/// DispOff is 0, so icons stay hidden unless turned on.
	/// </summary>
	DispOff                  ,   ///< アイコン表示しない.
	DispOn                   ,   ///< アイコン表示する.
}
}
