namespace Entity
{
	/// <summary>
	/// The result of the MyCard purchase check: the purchases, the error code (0 none) and the EC short and after.
	/// </summary>
	public class CheckBuyCacheMyCardResult
	{
		public int buyCnt;
		public int error;
		public int deltaEC;
		public int finalEC;
	}
}
