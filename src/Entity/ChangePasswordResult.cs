namespace Entity
{
	/// <summary>
	/// The result of a password change: whether the account, name and device matched and the password was set.
	/// </summary>
	public class ChangePasswordResult
	{
		public bool isSuccess;
	}
}
