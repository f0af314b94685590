/// <summary>
/// The kinds of digits that NumberUiCtrl draws numbers in.
/// </summary>
public enum NumType
{
	Coin,
}
