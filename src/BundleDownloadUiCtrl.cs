using UnityEngine;

/// <summary>
/// The first screen of the boot: it says that the game's resources are loading, and then that
/// they are ready, while the root builds the other screens. The title screen closes it.
/// </summary>
public class BundleDownloadUiCtrl : UiCtrl
{
	public UILabel _msgLb = null;

	private RootUiCtrl _rootUiCtrl = null;

	void Awake()
	{
		AwakeUi(UiId.BundleDownloadUi);
	}

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);

		BundleDownloadUiInitData bundleDownloadUiInitData = initData as BundleDownloadUiInitData;
		_rootUiCtrl = bundleDownloadUiInitData._rootUiCtrl;
	}

	public override void Activate()
	{
		base.Activate();
		UpdateUi();
	}

	protected override void UpdateUiPerTick()
	{
		base.UpdateUiPerTick();
		UpdateUi();
	}

	// Core captions: the bundles that hold the other captions may not be loaded yet
	void UpdateUi()
	{
		if (_rootUiCtrl._initialUiInstantiated)
		{
			_msgLb.text = CoreCapDbMgr.GetCap("bundle_download_complete");
		}
		else
		{
			_msgLb.text = CoreCapDbMgr.GetCap("bundle_download_wait");
		}
	}
}
