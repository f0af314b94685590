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

	// What the server last told of the player's home (HomeScene): the daily quest event (-1 none),
	// the raids open to the player, the page of the event notice; the DNA sets (PvpScene)
	public int _dailyQuestEvent = -1;
	public string _eventWebUrl;

	// The bank's lists of the last EC list (ShopScene): products, special packs and the time sale
	public System.Collections.Generic.List<Entity.EcProduct> _ecProductList = new System.Collections.Generic.List<Entity.EcProduct>();
	public System.Collections.Generic.List<Entity.ECPackageProduct> _eCPackageProduct = new System.Collections.Generic.List<Entity.ECPackageProduct>();
	public long _ecTimeSaleEndTime;
	public int _ecTimeSaleTermMin;

	// Turns the notices that the scenes send (ClCvEventMgr.SendNotifyMsgEvent) into pop-ups.
	public NotifyMsgProcessor _notifyMsgProcessor = new NotifyMsgProcessor();

	// The live events' battle effects (period buff type, attack multipliers).
	public LiveEventMgr _liveEventMgr = new LiveEventMgr();

	// The player's kaizin and parts cards, from the last lists (InventoryScene).
	public KaizinCardMgr _kaizinCardMgr = new KaizinCardMgr();
	public PartsCardMgr _partsCardMgr = new PartsCardMgr();

	// The player's progress through the world, the items and DNA codes in use, the raids open and the card
	// kinds owned (for a card's "new" mark), as the server reports them
	public WorldData _worldData = new WorldData();
	public NormalItemMgr _normalItemMgr = new NormalItemMgr();
	public DnaCodeMgr _dnaCodeMgr = new DnaCodeMgr();
	public int _raidCount = 0;
	public int _expPerBE { get { return ClientLogicConst._data.ExpPerBE; } }
	public BattleMissionEnterMgr _battleMissionEnterMgr = new BattleMissionEnterMgr();
	public System.Collections.Generic.HashSet<int> _cardDefIdHashSet = new System.Collections.Generic.HashSet<int>();

	// The scenes, by id, as they are made (Scene's constructor)
	private System.Collections.Generic.Dictionary<SceneId, Scene> _sceneDic = new System.Collections.Generic.Dictionary<SceneId, Scene>();
	private long _lastTxNo = 0;

	// A new number for each request that changes the player (the server takes each once).
	public long _txNo
	{
		get { return ++_lastTxNo; }
	}

	public Scene GetScene(SceneId sceneId)
	{
		Scene scene;
		_sceneDic.TryGetValue(sceneId, out scene);
		return scene;
	}

	public void AddScene(Scene scene)
	{
		_sceneDic[scene._sceneId] = scene;
	}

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
		new HomeScene(this).Init();
		new PvpScene(this).Init();
		new PvpBattleScene(this).Init();
		new InventoryScene(this).Init();
		new ShopScene(this).Init();
		new GachaScene(this).Init();
		new PresentScene(this).Init();
		new CommunityScene(this).Init();
		new DailyQuestScene(this).Init();
		InGameScene inGameScene = new InGameScene(this);
		inGameScene.Init();
		new MissionScene(this, inGameScene).Init();
		new AcdBattleScene(this, inGameScene).Init();
		new BossBattleScene(this, inGameScene).Init();
		new RaidScene(this).Init();
		new RaidBattleScene(this, inGameScene).Init();
		new BattleMissionScene(this).Init();
	}

	/// <summary>
	/// Every second (ClientView): the notices that came in since are shown.
	/// </summary>
	void HandleTimeIntervalEvent(System.EventArgs eventArgs)
	{
		_notifyMsgProcessor.UpdateNotifyMsg();
	}

	/// <summary>
	/// Applies the changes that a server reply reports to the client's copy of the player: the
	/// energy, the exp, the item stacks and the areas' progress.
	/// </summary>
	public void UpdateUnifiedChanged(Entity.UnifiedChanged unifiedChanged)
	{
		if(unifiedChanged == null) {
			return;
		}
		if(unifiedChanged.money != null) {
			_player.UpdateMoney((int)unifiedChanged.money.now);
		}
		if(unifiedChanged.energy != null) {
			_player.UpdateEnergy(unifiedChanged.energy.now, _player._maxEnergy);
		}
		if(unifiedChanged.exp != null) {
			_player.UpdateExp(unifiedChanged.exp.now);
		}
		if(unifiedChanged.battleEnergy != null) {
			_player.UpdateBattleStatus(_player._kaizinType, unifiedChanged.battleEnergy.now, _player._offensePower, _player._defensePower);
		}
		if(unifiedChanged.ec != null) {
			_player.UpdateEc(unifiedChanged.ec.now);
		}
		_normalItemMgr.UpdateItemStacks(unifiedChanged.normalItemStacks);
		_worldData.UpdateAreas(unifiedChanged.areas);
	}

	/// <summary>
	/// Tells the top menu that its data changed; it asks for the new data itself.
	/// </summary>
	public void SendUpdateTopMenuDataCvEvent()
	{
		ClCvEventMgr.SendUpdateTopMenuDataCvEvent();
	}

	/// <summary>
	/// The server's time, which the client's clock follows from now on (TimeMgr).
	/// </summary>
	public void UpdateTimeSyncValues(Entity.TimeSyncValues timeSyncValues)
	{
		TimeMgr.UpdateServerDateTime(timeSyncValues.serverTime);
	}
}
