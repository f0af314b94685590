namespace Entity
{
	/// <summary>
	/// The request to find the account last played on a device: the device id.
	/// </summary>
	public class FindAccountParam
	{
		public string uuid;
	}
}
