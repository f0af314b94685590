/// <summary>
/// Root of the client logic, created by Client once the version check has passed. It holds the
/// account and the player, starts the scenes, and ClSvEventMgr sends its /players/{0} requests
/// for it.
/// </summary>
public class ClientLogic
{
	public AccountClData _accountClData = new AccountClData();
	public Player _player = new Player();

	// Set from the version check's result (Client.cs).
	public bool _inviteOff = true;

	public void Init()
	{
		ClSvEventMgr.Instance.Init(this);
		ClCvCommonInterface.Instance._clCtrl._clientLogic = this;

		// Each scene registers its ClCvEventMgr handlers as it starts.
		new TitleScene(this).Init();
		new WorldServerScene(this).Init();
		new LogInScene(this).Init();
	}

	/// <summary>
	/// Applies the changes that a server reply reports to the client's copy of the player. The
	/// player keeps none of the changed values yet (money, exp, items...), so none is applied.
	/// </summary>
	public void UpdateUnifiedChanged(Entity.UnifiedChanged unifiedChanged)
	{
	}

	/// <summary>
	/// Tells the top menu that its data changed; it asks for the new data itself.
	/// </summary>
	public void SendUpdateTopMenuDataCvEvent()
	{
		ClCvEventMgr.SendUpdateTopMenuDataCvEvent();
	}
}
