namespace Entity
{
	/// <summary>
	/// The account last played on the device: its id type (0 guest, 1 Ralratia Live, 2 dev, 3 Facebook, 4 live account; -1 none) and its id.
	/// </summary>
	public class FindAccountResult
	{
		public int idType;
		public string accountId;
	}
}
