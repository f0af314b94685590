/// <summary>
/// A row of the WebPageUrlDb table: a help or tip page's URL by id.
/// </summary>
public class WebPageUrlDbData
{
	public int id;
	public string url;
}
