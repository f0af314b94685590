namespace Entity
{
	/// <summary>
	/// One item of the ticker news (no field is read by the callers yet).
	/// </summary>
	public class TickerNews
	{
	}
}
