namespace Entity
{
	/// <summary>
	/// The login notice: whether this is the player's first connection of the day.
	/// </summary>
	public class LoginPopUpResult
	{
		public bool dayConnect;
	}
}
