/// <summary>
/// A row of the ticker table (TickerDb): one string (a caption) of the news ticker on a screen.
/// </summary>
public class TickerDbData
{
	public UiId uiId;
	public string capId;
}
