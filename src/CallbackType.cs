/// <summary>
/// The game's plain callback: no arguments, no result.
/// </summary>
public delegate void CallbackType();
