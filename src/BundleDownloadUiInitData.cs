/// <summary>
/// Init data of the bundle-download screen: the root, whose boot it follows.
/// </summary>
public class BundleDownloadUiInitData : IUiInitData
{
	public RootUiCtrl _rootUiCtrl { get; private set; }

	public BundleDownloadUiInitData(RootUiCtrl rootUiCtrl)
	{
		_rootUiCtrl = rootUiCtrl;
	}
}
