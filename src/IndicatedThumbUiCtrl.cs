/*
 * 汎用的Uiクラス
 */
public class IndicatedThumbUiCtrl : UiCtrl
{
    //!< アイテムId
    protected long _itemId = -1;

    /// <summary>
    /// Returns -1 until a derived class assigns _itemId, since nothing here sets it.
    /// </summary>
    public long GetItemId()
    {
        return _itemId;
    }
}
