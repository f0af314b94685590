/// <summary>
/// The icon of a special pack on sale, on the home screen: a touch opens the pack's information.
/// </summary>
public class SpecialPackHomeIconBtUiCtrl : UiCtrl
{
	public UITexture _iconTx = null;

	private SpecialPackHomeIconBtInitData _initData = null;

	public override void Init(IUiInitData initData = null)
	{
		base.Init(initData);

		_initData = initData as SpecialPackHomeIconBtInitData;
	}

	public void UpdateUi()
	{
		SpriteLoader.LoadSprite(_iconTx, _initData._iconTxPath);
	}

	void OnClick()
	{
		_initData._homeUiCtrl.HandleClickSpecialPackBt(_initData._eCPackageProductInfoIndex);
	}
}
