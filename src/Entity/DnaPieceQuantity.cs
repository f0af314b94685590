namespace Entity
{
	/// <summary>
	/// DNA pieces gained, by the item id of the DNA set they complete.
	/// </summary>
	public class DnaPieceQuantity
	{
		public int compItemId;
	}
}
