/// <summary>
/// Data for the pop-up that offers a normal item when something runs short: the message, the item and how many
/// the player has, where it is used, and what runs on yes (the item used) and on no.
/// </summary>
public class NotEnoughNormalItemPopUpUiData : PopUpUiData
{
	public string _msg;
	public int _normalItemDbId;
	public int _ownedCount;
	public Entity.ContentType _contentType;
	public CallbackType _yesCb;
	public CallbackType _noCb;

	public NotEnoughNormalItemPopUpUiData(string msg, int normalItemDbId, int ownedCount, Entity.ContentType contentType, CallbackType yesCb, CallbackType noCb)
		: base(UiId.PopUpUi_NotEnoughNormalItem)
	{
		_msg = msg;
		_normalItemDbId = normalItemDbId;
		_ownedCount = ownedCount;
		_contentType = contentType;
		_yesCb = yesCb;
		_noCb = noCb;
	}
}
