/// <summary>
/// A DNA piece's icon.
/// </summary>
public class DnaCodeUiCtrl : UiCtrl
{
	public UITexture _dnaCodeIconTx = null;

	// A piece that the table does not hold shows no icon
	public void UpdateUi(int dnaCodeDbId)
	{
		DnaCodeDbData dnaCodeDbData = DnaCodeDbMgr.Instance.GetDnaCodeDbData(dnaCodeDbId);
		SpriteLoader.LoadSprite(_dnaCodeIconTx, (dnaCodeDbData != null) ? dnaCodeDbData.iconPath : null);
	}
}
