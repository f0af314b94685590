namespace Entity
{
	/// <summary>
	/// The version check request: the client's revision, language, OS (0 Android, 1 iPad, 2 iPhone), market, nation and device id.
	/// </summary>
	public class CheckVersionParam
	{
		public int clientRev;
		public int lang;
		public int os;
		public int market;
		public int nation;
		public string uuid;
	}
}
