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

	// The bank's lists of the last EC list (ShopScene): products, special packs and the time sale
	public System.Collections.Generic.List<Entity.EcProduct> _ecProductList = new System.Collections.Generic.List<Entity.EcProduct>();
	public System.Collections.Generic.List<Entity.ECPackageProduct> _eCPackageProduct = new System.Collections.Generic.List<Entity.ECPackageProduct>();
	public long _ecTimeSaleEndTime;
	public int _ecTimeSaleTermMin;

	// Turns the notices that the scenes send (ClCvEventMgr.SendNotifyMsgEvent) into pop-ups.
	public NotifyMsgProcessor _notifyMsgProcessor = new NotifyMsgProcessor();

	public void Init()
	{
		ClSvEventMgr.Instance.Init(this);
		ClCvCommonInterface.Instance._clCtrl._clientLogic = this;

		_notifyMsgProcessor.Init();
		_notifyMsgProcessor.InitEventHandler();
		ClCvEventMgr.HandleTimeIntervalEvent = HandleTimeIntervalEvent;

		// Each scene registers its ClCvEventMgr handlers as it starts.
		new TitleScene(this).Init();
		new WorldServerScene(this).Init();
		new LogInScene(this).Init();
		new GachaScene(this).Init();
	}

	/// <summary>
	/// Every second (ClientView): the notices that came in since are shown.
	/// </summary>
	void HandleTimeIntervalEvent(System.EventArgs eventArgs)
	{
		_notifyMsgProcessor.UpdateNotifyMsg();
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
